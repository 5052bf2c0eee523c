/*
 * Runs CD drive setup and a small file-handle table on an emulated CPU context. Each method reads
 * its arguments from A0–A3 and returns its result in V0. Callee-saved registers and RA are saved
 * in a frame the method carves from guest memory at SP. When Pgxp CPU tracking is on, every
 * register and memory step is also reported to the tracker. CD_Restart_Orig and
 * CD_Open_Orig/CD_Close_Orig share one global block at 2148859904 − 32768: open claims a slot in
 * the table whose pointer sits at offset 52 and returns a 1-based handle, and close clears that
 * slot. Wrappers with a HookSlot run a registered replacement instead of the _Orig body.
 */
using System.Runtime.CompilerServices;
namespace Recompiled
{
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using Pgxp = RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes one argument in A0, kept in S1. A zero argument is replaced by 16. The result is
        /// stored at offsets 20 and 12 of the shared block and then turned into a position for
        /// command 27.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_Restart_Orig(CpuContext c, IMemory m) { PSMemory psmem=(PSMemory)m;
            uint ___184784_ = c.SP;
            // Opens a 48-byte frame. RA, S1 and S0 go to SP+40, +36 and +32, and the restore at
            // the end reads the same offsets.
            c.SP = c.SP-48; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, -48, c.SP, ___184784_);
            psmem.WriteU32(((c.SP)+36),c.S1); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, ((c.SP)+36), c.S1);
            c.S1 = c.A0; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 4, c.S1);
            c.V0 = 2148859904; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = psmem.ReadU32(((c.V0) - 32768)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0-32768, c.V0);
            c.V0 = 160; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            psmem.WriteU32(((c.SP)+40),c.RA); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, ((c.SP)+40), c.RA);
            psmem.WriteU32(((c.SP)+32),c.S0); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, ((c.SP)+32), c.S0);
            // Only the low byte of 160 is kept. It is the one-byte parameter that CdControlB
            // receives through A1 as SP+24.
            psmem.WriteU8(((c.SP)+24),(byte)c.V0); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(((c.SP)+24), c.V0);
            c.A0 = 14; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
            // Repeats CdControlB(14, SP+24, 0) until it returns nonzero in V0. A0 is reloaded each
            // pass because the call may change it. Interrupts are polled each pass so a pending
            // interrupt can be handled.
            while(true){
            Interrupts.Poll(c, m);
            uint ___200488_ = c.SP;
            c.A1 = c.SP+24; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 29, 24, c.A1, ___200488_);
            c.A2 = 0; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 0, c.A2);
            // RA is set to the guest return address before each call, so the callee and any hook
            // see a correct link value.
            c.RA = 2148511372; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            CdControlB(c, m);
            if(c.V0 !=0) break;
            c.A0 = 14; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
            }
            c.A0 = 14; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
            // Command code 3 is passed to VSync_nfs4 as its single argument.
            c.A0 = 3; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
            c.RA = 2148511388; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            VSync_nfs4(c, m);
            c.RA = 2148511396; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            // CdFlush is followed by CdSync(0, 0), in that order, before any new state is stored.
            CdFlush(c, m);
            c.A0 = 0; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.A0; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 4, c.A1);
            c.RA = 2148511408; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            CdSync(c, m);
            // Both branches load the same upper half of A0. Only the zero case also substitutes 16
            // for the argument, so an argument of 0 behaves like 16.
            if(c.S1 !=0){
            c.A0 = 2148532224; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0);
            }else{
            c.A0 = 2148532224; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0);
            c.S1 = 16; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(17, c.S1);
            }
            c.S0 = 2148859904; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(16, c.S0);
            uint ___226508_ = c.S0;
            // S0 now points at the shared block. The offsets +20 and +12 below, and +52 used by
            // CD_Open and CD_Close, are relative to it.
            c.S0 = c.S0 - 32768; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, -32768, c.S0, ___226508_);
            psmem.WriteU32(((c.S0)+20),c.S1); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, ((c.S0)+20), c.S1);
            psmem.WriteU32(((c.S0)+12),c.S1); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, ((c.S0)+12), c.S1);
            uint ___232468_ = c.A0;
            // A0 becomes 2148532224 − 22956, the pointer handed to CdReadyCallback.
            c.A0 = c.A0-22956; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 4, -22956, c.A0, ___232468_);
            c.RA = 2148511444; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            CdReadyCallback(c, m);
            // The value is reloaded from memory, not taken from S1, so CdIntToPos receives what is
            // actually stored at offset 20, with the output position written to SP+16.
            c.A0 = psmem.ReadU32(((c.S0) + 20)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.S0+20, c.A0);
            uint ___238468_ = c.SP;
            c.A1 = c.SP+16; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, ___238468_);
            c.RA = 2148511456; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            CdIntToPos(c, m);
            // CdControl(27, SP+16, 0) uses the position buffer just filled by CdIntToPos.
            c.A0 = 27; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
            uint ___242412_ = c.SP;
            c.A1 = c.SP+16; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, ___242412_);
            c.A2 = 0; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 0, c.A2);
            c.RA = 2148511472; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            CdControl(c, m);
            // Restores the registers from the same frame slots they were saved to, then releases
            // the 48 bytes.
            c.RA = psmem.ReadU32(((c.SP)+40)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, ((c.SP)+40), c.RA);
            c.S1 = psmem.ReadU32(((c.SP)+36)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, ((c.SP)+36), c.S1);
            c.S0 = psmem.ReadU32(((c.SP)+32)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, ((c.SP)+32), c.S0);
            uint ___247776_ = c.SP;
            c.SP = c.SP+48; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, 48, c.SP, ___247776_);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2186)]
        public static void CD_Open(CpuContext c, IMemory m) {
            var slot = __HookSlots[2186];
            if (slot != null) { slot(c, m); return; }
            CD_Open_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_Open_Orig(CpuContext c, IMemory m) { PSMemory psmem=(PSMemory)m;
            uint ___251224_ = c.SP;
            c.SP = c.SP-64; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, -64, c.SP, ___251224_);
            psmem.WriteU32(((c.SP)+40),c.S0); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, ((c.SP)+40), c.S0);
            c.S0 = c.A0; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 4, c.S0);
            psmem.WriteU32(((c.SP)+52),c.S3); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(19, ((c.SP)+52), c.S3);
            // S3 keeps the output pointer across the toupper and bsearch calls. S2 walks the name
            // buffer at SP+24.
            c.S3 = c.A2; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(19, 6, c.S3);
            psmem.WriteU32(((c.SP)+48),c.S2); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(18, ((c.SP)+48), c.S2);
            uint ___254768_ = c.SP;
            c.S2 = c.SP+24; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(18, 29, 24, c.S2, ___254768_);
            c.V0 = 2148859904; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            uint ___257972_ = c.V0;
            c.V0 = c.V0 - 32768; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, -32768, c.V0, ___257972_);
            psmem.WriteU32(((c.SP)+56),c.RA); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, ((c.SP)+56), c.RA);
            psmem.WriteU32(((c.SP)+44),c.S1); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, ((c.SP)+44), c.S1);
            // Offset 4 holds the slot count. A count of zero or less skips the scan and leaves the
            // slot index at 0.
            c.V1 = psmem.ReadU32(((c.V0)+4)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V0+4, c.V1);
            if((int)c.V1 <= 0){
            c.S1 = 0; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 0, c.S1);
            }else{
            c.S1 = 0; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 0, c.S1);
            c.A0 = c.V1; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 3, c.A0);
            c.V1 = psmem.ReadU32(((c.V0)+52)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V0+52, c.V1);
            // Scans the table at offset 52 for the first zero entry. S1 ends as that entry's
            // index, or as the count when every entry is taken. Example: with count 3 and entries
            // {x, 0, y}, the first entry is nonzero so S1 becomes 1, then the second entry is zero
            // and the loop stops with S1 = 1.
            while(true){
            Interrupts.Poll(c, m);
            c.V0 = psmem.ReadU32(((c.V1)+0)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
            if(c.V0 ==0) break;
            uint ___266172_ = c.S1;
            c.S1 = c.S1+1; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, ___266172_);
            uint ___266904_ = c.S1, ___266932_ = c.A0;
            c.V0 = (int)___266904_ < (int)___266932_ ? 1u : 0u; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 17, 4, c.V0, ___266904_, ___266932_);
            if(c.V0 ==0){
            uint ___270500_ = c.V1;
            c.V1 = c.V1+4; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, 4, c.V1, ___270500_);
            break;
            }
            uint ___269384_ = c.V1;
            c.V1 = c.V1+4; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, 4, c.V1, ___269384_);
            }
            }
            // Copies the name byte by byte through toupper into SP+24. The terminating zero byte
            // is stored before the loop exits, so the buffer is a complete string.
            while(true){
            Interrupts.Poll(c, m);
            c.A0 = psmem.ReadU8(((c.S0) + 0)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(4);
            uint ___272876_ = c.S0;
            c.S0 = c.S0+1; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, ___272876_);
            c.RA = 2148511608; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            toupper(c, m);
            psmem.WriteU8(((c.S2)+0),(byte)c.V0); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(((c.S2)+0), c.V0);
            uint ___274408_ = c.V0;
            // Only the low 8 bits of toupper's result decide the end of the string, which matches
            // the single byte just stored.
            c.V0 = c.V0 & 255; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, 255, c.V0, ___274408_);
            if(c.V0 ==0) break;
            uint ___276904_ = c.S2;
            c.S2 = c.S2+1; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, ___276904_);
            }
            uint ___277524_ = c.S2;
            c.S2 = c.S2+1; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, ___277524_);
            uint ___279264_ = c.SP;
            c.A0 = c.SP+24; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, ___279264_);
            c.V0 = 2148532224; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            uint ___282032_ = c.V0;
            c.V0 = c.V0 - 21260; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, -21260, c.V0, ___282032_);
            c.S0 = 2148859904; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(16, c.S0);
            uint ___285104_ = c.S0;
            c.S0 = c.S0 - 32768; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, -32768, c.S0, ___285104_);
            // The fifth bsearch argument goes on the stack at SP+16: the comparison routine at
            // 2148532224 − 21260. The key is at SP+24, the array pointer comes from offset 56, the
            // element count from offset 8, and the element size is 20.
            psmem.WriteU32(((c.SP)+16),c.V0); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, ((c.SP)+16), c.V0);
            c.A1 = psmem.ReadU32(((c.S0)+56)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(5, c.S0+56, c.A1);
            c.A2 = psmem.ReadU32(((c.S0)+8)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(6, c.S0+8, c.A2);
            c.A3 = 20; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(7, c.A3);
            c.RA = 2148511664; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            bsearch(c, m);
            c.V1 = psmem.ReadU32(((c.S0)+52)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.S0+52, c.V1);
            uint ___290096_ = c.S1;
            // Multiplies the slot index by 4, the table entry width, and stores the bsearch result
            // (element pointer or 0) into that slot.
            c.A0 = c.S1 << 2; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 17, 2, c.A0, ___290096_);
            uint ___290168_ = c.A0, ___290172_ = c.V1;
            c.V1 = ___290168_+___290172_; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 4, 3, c.V1, ___290168_, ___290172_);
            psmem.WriteU32(((c.V1)+0),c.V0); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, ((c.V1)+0), c.V0);
            // The table pointer and the entry are re-read from memory, and the stored entry, not
            // V0, decides success.
            c.V0 = psmem.ReadU32(((c.S0)+52)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S0+52, c.V0);
            uint ___292132_ = c.A0, ___292136_ = c.V0;
            c.A0 = ___292132_+___292136_; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, ___292132_, ___292136_);
            c.V0 = psmem.ReadU32(((c.A0)+0)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
            // A zero entry means no match: *out is set to 0 and the method returns 0. Otherwise
            // *out gets the 1-based handle slot+1 and the method returns 1, so slot 0 yields
            // handle 1.
            if(c.V0 ==0){
            uint ___293996_ = c.S1;
            c.V0 = c.S1+1; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 17, 1, c.V0, ___293996_);
            psmem.WriteU32(((c.S3)+0),0); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, ((c.S3)+0), 0);
            c.V0 = 0; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }else{
            uint ___294708_ = c.S1;
            c.V0 = c.S1+1; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 17, 1, c.V0, ___294708_);
            psmem.WriteU32(((c.S3)+0),c.V0); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, ((c.S3)+0), c.V0);
            c.V0 = 1; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            }
            c.RA = psmem.ReadU32(((c.SP)+56)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, ((c.SP)+56), c.RA);
            c.S3 = psmem.ReadU32(((c.SP)+52)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(19, ((c.SP)+52), c.S3);
            c.S2 = psmem.ReadU32(((c.SP)+48)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(18, ((c.SP)+48), c.S2);
            c.S1 = psmem.ReadU32(((c.SP)+44)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, ((c.SP)+44), c.S1);
            c.S0 = psmem.ReadU32(((c.SP)+40)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, ((c.SP)+40), c.S0);
            uint ___305992_ = c.SP;
            c.SP = c.SP+64; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, 64, c.SP, ___305992_);
            }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2187)]
        public static void CD_Close(CpuContext c, IMemory m) {
            var slot = __HookSlots[2187];
            if (slot != null) { slot(c, m); return; }
            CD_Close_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_Close_Orig(CpuContext c, IMemory m) { PSMemory psmem=(PSMemory)m;
            c.V0 = 2148859904; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            // The displacement −32716 equals −32768 + 52, so this loads the same table pointer
            // CD_Open_Orig uses.
            c.V0 = psmem.ReadU32(((c.V0)-32716)); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0-32716, c.V0);
            uint ___308120_ = c.A0;
            c.A0 = c.A0 << 2; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 2, c.A0, ___308120_);
            uint ___308192_ = c.A0, ___308196_ = c.V0;
            c.A0 = ___308192_+___308196_; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, ___308192_, ___308196_);
            c.V0 = 0; if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
            // The entry is written at table + 4·handle − 4. Example: handle 1 clears entry 0,
            // matching CD_Open's slot+1 numbering.
            psmem.WriteU32(((c.A0)-4),0); if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, ((c.A0)-4), 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2188)]
        public static void func_800FB028(CpuContext c, IMemory m) {
            var slot = __HookSlots[2188];
            if (slot != null) { slot(c, m); return; }
            func_800FB028_Orig(c, m);
        }
    }
}
