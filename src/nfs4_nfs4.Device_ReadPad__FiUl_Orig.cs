/*
 * Returns 0 or 1 in V0, saying whether the mask in A1 counts as set for the device index in A0, by
 * working on emulated registers in CpuContext and emulated memory in PSMemory. It calls
 * Device_VerifyType__Fi first and returns 0 when that leaves V0 zero. Next it reads an 8-byte
 * record at a fixed table base plus A0*8, and record byte 5 picks the path: for 35 or 115, some
 * mask values are settled by testing record bytes 8 to 11 against thresholds. Other cases call
 * func_800E4DA4 and test its result against the mask. S0, S1 and RA live in a 32-byte stack frame
 * and are restored on both exits.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Device_ReadPad__FiUl_Orig(CpuContext c, IMemory m) {
        // The cast assumes the IMemory passed in is a PSMemory; any other implementation makes it
        // throw InvalidCastException.
        PSMemory mem = (PSMemory) m;
        // Kept only so the Pgxp tracker can be told the stack pointer's value before the frame is
        // opened.
        uint oldSp = c.SP;
        {
            // Opens a 32-byte frame; slots 16, 20 and 24 hold S0, S1 and RA, and the same offsets
            // are read back at L_80060054, so they must stay in step.
            uint _ea = unchecked((uint)((int)(c.SP) + (-32)));
            // Every Pgxp.CpuTracking call in this method mirrors the register or memory operation
            // next to it and changes no emulated state; each must keep the same register numbers
            // as its operation.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29,unchecked((short)0xffe0), unchecked((uint)((int)(_ea))), oldSp); }
            c.SP = _ea;
        }
        mem.WriteU32(unchecked((uint)((int)(c.SP) + (16))), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,unchecked((uint)((int)(c.SP) + (16))),c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16,4,c.S0); }
        mem.WriteU32(unchecked((uint)((int)(c.SP) + (20))), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,unchecked((uint)((int)(c.SP) + (20))),c.S1); }
        mem.WriteU32(unchecked((uint)((int)(c.SP) + (24))), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,unchecked((uint)((int)(c.SP) + (24))),c.RA); }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17,5,c.S1); }
        // RA is loaded with a fixed value before the call, as a callee that saves or reads RA
        // would see it; the caller's RA saved at SP+24 is what gets restored at the end.
        c.RA = 2148263088u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        // A0 still holds the device index here, so Device_VerifyType__Fi gets the same argument
        // this method got.
        Device_VerifyType__Fi(c, m);
        // Both arms load the same base into V0; only the zero arm then clears V0 and leaves, so a
        // failed type check returns 0 without touching the table.
        if ((int)c.V0 != 0) {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
        } 
        else {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2,0,c.V0); }
            goto L_80060054;
        }
        uint oldV0A = c.V0;
        {
            // Base plus -1116 is the table start; with S0 = 3, the record starts 24 bytes past it
            // (3 << 3), giving 8 bytes per device.
            uint _ea = unchecked((uint)((int)(c.V0) + (-1116)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2,unchecked((short)0xfba4), unchecked((uint)((int)(_ea))), oldV0A); }
            c.V0 = _ea;
        }
        uint oldS0A = c.S0;
        c.V1 = c.S0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,16,3,c.V1,oldS0A); }
        uint addLhsA = c.V1;
        uint addRhsA = c.V0;
        c.A0 = unchecked(addLhsA + addRhsA);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4,3,2,c.A0,addLhsA,addRhsA); }
        // Record byte 5 is the kind byte; only 35 enters the first group of threshold tests, any
        // other value skips to the 115 test.
        c.V1 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (5))));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 35u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
        if (c.V1 != c.V0) {
            uint oldS0B = c.S0;
            c.V1 = c.S0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,16,3,c.V1,oldS0B); }
        } 
        else {
            uint oldS0C = c.S0;
            c.V1 = c.S0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,16,3,c.V1,oldS0C); }
            uint oldS1A = c.S1;
            // Only the low 16 bits of the mask are compared, so any high bits in A1 are ignored by
            // these equality tests.
            c.V1 = c.S1 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,17,unchecked((ushort)0xffff),c.V1,oldS1A); }
            c.V0 = 16384u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            // With kind 35 and a mask of exactly 16384, record byte 9 decides: a value of 64 or
            // more returns 1 through L_80060000, smaller values fall on to the next test.
            if (c.V1 != c.V0) {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            } 
            else {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                c.V0 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (9))));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint byteA = c.V0;
                // Unsigned compare against 64; for byte 9 = 100 this gives 0, so the branch below
                // returns 1.
                c.V0 = 0+((c.V0 < (64u)) ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,unchecked((ushort)0x40),c.V0,byteA); }
                if ((int)c.V0 == 0) {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                    goto L_80060000;
                } 
                else {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                }
            }
            // The record address and kind byte are computed again from S0 because V0 and V1 were
            // reused above; the memory read is the same.
            uint oldV0B = c.V0;
            {
                uint _ea = unchecked((uint)((int)(c.V0) + (-1116)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2,unchecked((short)0xfba4), unchecked((uint)((int)(_ea))), oldV0B); }
                c.V0 = _ea;
            }
            uint oldS0D = c.S0;
            c.V1 = c.S0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,16,3,c.V1,oldS0D); }
            uint addLhsB = c.V1;
            uint addRhsB = c.V0;
            c.A0 = unchecked(addLhsB + addRhsB);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4,3,2,c.A0,addLhsB,addRhsB); }
            c.V1 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (5))));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 35u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            if (c.V1 != c.V0) {
                uint oldS0E = c.S0;
                c.V1 = c.S0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,16,3,c.V1,oldS0E); }
            } 
            else {
                uint oldS0F = c.S0;
                c.V1 = c.S0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,16,3,c.V1,oldS0F); }
                uint oldS1B = c.S1;
                c.V1 = c.S1 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,17,unchecked((ushort)0xffff),c.V1,oldS1B); }
                uint zeroA = 0u;
                c.V0 = 32768u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,0,unchecked((ushort)0x8000),c.V0,zeroA); }
                // Same pattern as the 16384 test, but mask 32768 checks record byte 10 against 64.
                if (c.V1 != c.V0) {
                    uint oldS0G = c.S0;
                    c.V1 = c.S0 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,16,3,c.V1,oldS0G); }
                } 
                else {
                    uint oldS0H = c.S0;
                    c.V1 = c.S0 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,16,3,c.V1,oldS0H); }
                    c.V0 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (10))));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint byteB = c.V0;
                    c.V0 = 0+((c.V0 < (64u)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,unchecked((ushort)0x40),c.V0,byteB); }
                    // Byte 10 of 64 or more returns 1 at once; otherwise V0 is also 1 here, but is
                    // overwritten at the next step before any return.
                    if ((int)c.V0 == 0) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                        goto L_80060054;
                    } 
                    else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    }
                }
            }
        }
        // Base plus -1110 is the table start plus 6, so A1 becomes record+6 and V0 minus 1 reaches
        // record byte 5 again.
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
        uint oldV0C = c.V0;
        {
            uint _ea = unchecked((uint)((int)(c.V0) + (-1110)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2,unchecked((short)0xfbaa), unchecked((uint)((int)(_ea))), oldV0C); }
            c.V0 = _ea;
        }
        uint addLhsC = c.V1;
        uint addRhsC = c.V0;
        c.A1 = unchecked(addLhsC + addRhsC);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5,3,2,c.A1,addLhsC,addRhsC); }
        uint addLhsD = c.V0;
        uint addRhsD = c.V1;
        c.V0 = unchecked(addLhsD + addRhsD);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,addLhsD,addRhsD); }
        c.V1 = mem.ReadU8(unchecked((uint)((int)(c.V0) + (-1))));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 115u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
        // A kind other than 115 goes straight to the func_800E4DA4 test; A0 is set to record+8 on
        // both paths, and the later offsets 0 to 3 from A0 mean record bytes 8 to 11.
        if (c.V1 != c.V0) {
            uint oldA1A = c.A1;
            {
                uint _ea = unchecked((uint)((int)(c.A1) + (2)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 5,unchecked((short)0x0002), unchecked((uint)((int)(_ea))), oldA1A); }
                c.A0 = _ea;
            }
            goto L_8006010C;
        }
        uint oldA1B = c.A1;
        {
            uint _ea = unchecked((uint)((int)(c.A1) + (2)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 5,unchecked((short)0x0002), unchecked((uint)((int)(_ea))), oldA1B); }
            c.A0 = _ea;
        }
        uint oldS1C = c.S1;
        c.V1 = c.S1 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,17,unchecked((ushort)0xffff),c.V1,oldS1C); }
        c.V0 = 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
        // Kind 115 with mask 128 tests byte 8, then byte 10, for values below 65; any other mask
        // goes to L_80060068.
        if (c.V1 != c.V0) {
            goto L_80060068;
        }
        c.V0 = mem.ReadU8(unchecked((uint)((int)(c.A1) + (2))));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint byteC = c.V0;
        c.V0 = 0+((c.V0 < (65u)) ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,unchecked((ushort)0x41),c.V0,byteC); }
        // Byte 8 below 65 falls into L_80060000 and returns 1; 65 or more jumps to check byte 10
        // the same way.
        if ((int)c.V0 == 0) {
            goto L_80060060;
        }
        // Shared exit that returns 1; it is also the target of the byte-9 test in the kind-35
        // path.
        L_80060000: 
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
        goto L_80060054;
        // Only reached with byte 8 at 65 or more; byte 10 below 65 returns 1, otherwise control
        // falls to L_80060068.
        L_80060060: 
        c.V0 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (2))));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint byteD = c.V0;
        c.V0 = 0+((c.V0 < (65u)) ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,unchecked((ushort)0x41),c.V0,byteD); }
        if ((int)c.V0 != 0) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            goto L_80060054;
        } 
        else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
        }
        // From here the kind byte is read again before each mask test; with kind 115, the masks
        // 32, 16 and 64 are checked in that order, and a kind other than 115 leads to the
        // func_800E4DA4 test.
        L_80060068: 
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
        uint oldV1A = c.V1;
        {
            uint _ea = unchecked((uint)((int)(c.V1) + (-1116)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3,unchecked((short)0xfba4), unchecked((uint)((int)(_ea))), oldV1A); }
            c.V1 = _ea;
        }
        uint oldS0I = c.S0;
        c.V0 = c.S0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,16,3,c.V0,oldS0I); }
        uint addLhsE = c.V0;
        uint addRhsE = c.V1;
        c.V0 = unchecked(addLhsE + addRhsE);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,addLhsE,addRhsE); }
        c.V1 = mem.ReadU8(unchecked((uint)((int)(c.V0) + (5))));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 115u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
        if (c.V1 != c.V0) {
            uint oldS1D = c.S1;
            c.V1 = c.S1 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,17,unchecked((ushort)0xffff),c.V1,oldS1D); }
        } 
        else {
            uint oldS1E = c.S1;
            c.V1 = c.S1 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,17,unchecked((ushort)0xffff),c.V1,oldS1E); }
            c.V0 = 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            // Mask 32 returns 1 if record byte 8 or byte 10 is 192 or more; for byte 8 = 200 the
            // first compare gives 0 and the method returns 1.
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (0))));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint byteE = c.V0;
                c.V0 = 0+((c.V0 < (192u)) ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,unchecked((ushort)0xc0),c.V0,byteE); }
                if ((int)c.V0 == 0) {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    goto L_80060054;
                } 
                else {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                }
                c.V0 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (2))));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint byteF = c.V0;
                c.V0 = 0+((c.V0 < (192u)) ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,unchecked((ushort)0xc0),c.V0,byteF); }
                if ((int)c.V0 == 0) {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    goto L_80060054;
                } 
                else {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                }
            }
            // Reached when mask 32 did not match or both its bytes were below 192; the kind byte
            // is read again before the mask-16 test.
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            uint oldV1B = c.V1;
            {
                uint _ea = unchecked((uint)((int)(c.V1) + (-1116)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3,unchecked((short)0xfba4), unchecked((uint)((int)(_ea))), oldV1B); }
                c.V1 = _ea;
            }
            uint oldS0J = c.S0;
            c.V0 = c.S0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,16,3,c.V0,oldS0J); }
            uint addLhsF = c.V0;
            uint addRhsF = c.V1;
            c.V0 = unchecked(addLhsF + addRhsF);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,addLhsF,addRhsF); }
            c.V1 = mem.ReadU8(unchecked((uint)((int)(c.V0) + (5))));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 115u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            if (c.V1 != c.V0) {
                uint oldS1F = c.S1;
                c.V1 = c.S1 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,17,unchecked((ushort)0xffff),c.V1,oldS1F); }
            } 
            else {
                uint oldS1G = c.S1;
                c.V1 = c.S1 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,17,unchecked((ushort)0xffff),c.V1,oldS1G); }
                c.V0 = 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                // Mask 16 returns 1 if record byte 11 or byte 9 is below 65, the low-side
                // counterpart of the mask-64 test further down.
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (3))));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint byteG = c.V0;
                    c.V0 = 0+((c.V0 < (65u)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,unchecked((ushort)0x41),c.V0,byteG); }
                    if ((int)c.V0 != 0) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                        goto L_80060054;
                    } 
                    else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    }
                    c.V0 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (1))));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint byteH = c.V0;
                    c.V0 = 0+((c.V0 < (65u)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,unchecked((ushort)0x41),c.V0,byteH); }
                    if ((int)c.V0 != 0) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                        goto L_80060054;
                    } 
                    else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    }
                }
                // Same kind recheck before the mask-64 test.
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
                uint oldV1C = c.V1;
                {
                    uint _ea = unchecked((uint)((int)(c.V1) + (-1116)));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3,unchecked((short)0xfba4), unchecked((uint)((int)(_ea))), oldV1C); }
                    c.V1 = _ea;
                }
                uint oldS0K = c.S0;
                c.V0 = c.S0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,16,3,c.V0,oldS0K); }
                uint addLhsG = c.V0;
                uint addRhsG = c.V1;
                c.V0 = unchecked(addLhsG + addRhsG);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,addLhsG,addRhsG); }
                c.V1 = mem.ReadU8(unchecked((uint)((int)(c.V0) + (5))));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 115u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                if (c.V1 != c.V0) {
                    uint oldS1H = c.S1;
                    c.V1 = c.S1 & 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,17,unchecked((ushort)0xffff),c.V1,oldS1H); }
                } 
                else {
                    uint oldS1I = c.S1;
                    c.V1 = c.S1 & 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,17,unchecked((ushort)0xffff),c.V1,oldS1I); }
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    // Mask 64 returns 1 if record byte 11 or byte 9 is 192 or more.
                    if (c.V1 == c.V0) {
                        c.V0 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (3))));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint byteI = c.V0;
                        c.V0 = 0+((c.V0 < (192u)) ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,unchecked((ushort)0xc0),c.V0,byteI); }
                        if ((int)c.V0 == 0) {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                            goto L_80060054;
                        } 
                        else {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                        }
                        c.V0 = mem.ReadU8(unchecked((uint)((int)(c.A0) + (1))));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint byteJ = c.V0;
                        c.V0 = 0+((c.V0 < (192u)) ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,unchecked((ushort)0xc0),c.V0,byteJ); }
                        if ((int)c.V0 == 0) {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                            goto L_80060054;
                        } 
                        else {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                        }
                    }
                }
            }
        }
        // Every mask or kind not settled by the record bytes ends here, with A0 set back to the
        // device index for the call.
        L_8006010C: 
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4,16,c.A0); }
        c.RA = 2148263588u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        // Its V0 result is treated as a 16-bit set of bits to test against the caller's mask.
        func_800E4DA4(c, m);
        uint oldV0D = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,unchecked((ushort)0xffff),c.V0,oldV0D); }
        uint andLhs = c.V0;
        uint andRhs = c.S1;
        // V0 was cut to 16 bits above, so only the low 16 bits of S1 take part; a mask of 0 always
        // yields 0.
        c.V0 = andLhs & andRhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2,2,17,c.V0,andLhs,andRhs); }
        uint zeroB = 0u;
        uint maskedV0 = c.V0;
        // Unsigned 0 < x turns any nonzero overlap into 1 and no overlap into 0; with V0 = 0x0030
        // and mask 0x0010, the AND is 0x0010 and the result is 1.
        c.V0 = 0+((zeroB < (maskedV0)) ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2,0,2,c.V0,zeroB,maskedV0); }
        // Common exit; V0 already holds the answer, and only RA, S1, S0 and SP are restored, so no
        // result value is touched.
        L_80060054: 
        c.RA = mem.ReadU32(unchecked((uint)((int)(c.SP) + (24))));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,unchecked((uint)((int)(c.SP) + (24))),c.RA); }
        c.S1 = mem.ReadU32(unchecked((uint)((int)(c.SP) + (20))));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,unchecked((uint)((int)(c.SP) + (20))),c.S1); }
        c.S0 = mem.ReadU32(unchecked((uint)((int)(c.SP) + (16))));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,unchecked((uint)((int)(c.SP) + (16))),c.S0); }
        uint oldSpEnd = c.SP;
        {
            // Closes the 32-byte frame opened at entry, leaving SP as the caller had it.
            uint _ea = unchecked((uint)((int)(c.SP) + (32)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29,unchecked((short)0x0020), unchecked((uint)((int)(_ea))), oldSpEnd); }
            c.SP = _ea;
        }
    }
}
