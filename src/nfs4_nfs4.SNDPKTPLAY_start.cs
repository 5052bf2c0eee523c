/*
 * Starts one packet-sound playback on the emulated CPU state in CpuContext, reading its inputs
 * from registers A0–A3 and from guest memory. SNDPKTPLAY_start lets a registered hook replace the
 * body; otherwise SNDPKTPLAY_start_Orig runs. The body checks a ready flag, enters the audio
 * section, allocates a channel, fills that channel's control record and a per-slot record,
 * computes pitch and volume, then hands the packet to iSNDplatformpacketplay. Every path that
 * calls iSNDenteraudio calls iSNDleaveaudio exactly once before returning, and a failed playback
 * frees the channel again. The result goes back in V0: a negative code on failure, or the word
 * stored at the slot record on success.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2355)]
        public static void SNDPKTPLAY_start(CpuContext c, IMemory m)
        {
            // A non-null entry in slot 2355 replaces the whole body: the hook gets the same
            // context and memory, and SNDPKTPLAY_start_Orig is not run afterwards.
            var hook = __HookSlots[2355];
            if (hook != null) { hook(c, m); return; }
            SNDPKTPLAY_start_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SNDPKTPLAY_start_Orig(CpuContext c, IMemory m)
        {
            // The direct cast throws InvalidCastException if the memory object is any IMemory
            // other than PSMemory, because the body needs PSMemory's unaligned word helpers.
            PSMemory b = (PSMemory)m;

            // Opens an 88-byte stack frame. The old SP is kept in a local so the tracking call
            // gets the value from before the subtraction. The same snapshot pattern comes before
            // most later operations.
            uint SP_006ecf4 = c.SP;c.SP = unchecked(c.SP - 88);if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,-88,c.SP,SP_006ecf4);}
            // *0x4C[SP] = c.S7;
            b.WriteU32(unchecked(c.SP + 76), c.S7);
            // When Pgxp.CpuTracking is on, each operation is repeated to PgxpCpu with register
            // numbers (23 is S7, 29 is SP, 31 is RA). Byte loads and partial stores only
            // invalidate, because they carry no precise value.
            if(Pgxp.CpuTracking){PgxpCpu.Sw(23,unchecked(c.SP + 76),c.S7);}
            // The arguments are moved into saved registers S7, S6 and S5, because A0–A2 are reused
            // as call arguments and the called routines may overwrite them.
            c.S7 = c.A0;if(Pgxp.CpuTracking){PgxpCpu.Move(23,4,c.S7);}
            // *0x48[SP] = c.S6;
            b.WriteU32(unchecked(c.SP + 72), c.S6);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(22,unchecked(c.SP + 72),c.S6);}
            c.S6 = c.A1;if(Pgxp.CpuTracking){PgxpCpu.Move(22,5,c.S6);}
            // *0x44[SP] = c.S5;
            b.WriteU32(unchecked(c.SP + 68), c.S5);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(21,unchecked(c.SP + 68),c.S5);}
            c.S5 = c.A2;if(Pgxp.CpuTracking){PgxpCpu.Move(21,6,c.S5);}
            c.V0 = 2148859904U; if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
            // *0x3C[SP] = c.S3;
            b.WriteU32(unchecked(c.SP + 60), c.S3);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(19,unchecked(c.SP + 60),c.S3);}
            // S3 becomes a base pointer. The flag at +60 and the table pointer at +148 are read
            // from it. S3 is overwritten later, once the table pointer has been read.
            uint V0_006ed18 = c.V0;c.S3 = unchecked(c.V0 - 29796); if(Pgxp.CpuTracking){PgxpCpu.Addi(19,2,-29796,c.S3,V0_006ed18);}
            // *0x50[SP] = c.RA;
            b.WriteU32(unchecked(c.SP + 80), c.RA);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(31,unchecked(c.SP + 80),c.RA);}
            // *0x40[SP] = c.S4;
            b.WriteU32(unchecked(c.SP + 64), c.S4);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(20,unchecked(c.SP + 64),c.S4);}
            // *0x38[SP] = c.S2;
            b.WriteU32(unchecked(c.SP + 56), c.S2);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(18,unchecked(c.SP + 56),c.S2);}
            // *0x34[SP] = c.S1;
            b.WriteU32(unchecked(c.SP + 52), c.S1);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(17,unchecked(c.SP + 52),c.S1);}
            // *0x30[SP] = c.S0;
            b.WriteU32(unchecked(c.SP + 48), c.S0);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(16,unchecked(c.SP + 48),c.S0);}
            // The signed flag byte at S3+60 decides everything. If it is zero, nothing is entered
            // or allocated and the result is the constant set in the else branch.
            c.V0 = (uint)((sbyte)b.ReadU8(unchecked(c.S3 + 60)));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
            if (c.V0 != 0)
            {
                // S4 takes the fourth argument on both branches, so the register is always written
                // before the epilogue restores it.
                c.S4 = c.A3;if(Pgxp.CpuTracking){PgxpCpu.Move(20,7,c.S4);}
                c.V0 = 2148859904U; if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                uint V0_006ed58 = c.V0;c.V0 = unchecked(c.V0 - 26448); if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,-26448,c.V0,V0_006ed58);}
                // Indexes a table of 4-byte pointers by the first argument. For example, S7 = 3
                // gives V1 = table start + 12.
                uint S7_006ed5c = c.S7;c.V1 = c.S7 << 2;if(Pgxp.CpuTracking){PgxpCpu.Sll(3,23,2,c.V1,S7_006ed5c);}
                uint V1_006ed60 = c.V1;uint V0_006ed60 = c.V0;c.V1 = unchecked(V1_006ed60 + V0_006ed60);if(Pgxp.CpuTracking){PgxpCpu.Add(3,3,2,c.V1,V1_006ed60,V0_006ed60);}
                // The byte at offset 2 of the second argument's record is held in S0 so it can be
                // passed as A1 to iSNDallocchan after the iSNDenteraudio call.
                c.S0 = b.ReadU8(unchecked(c.S6 + 2));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(16);}
                // S1 is the pointer read from the table entry. The slot record at S1 is
                // initialised below and read again for the success result.
                c.S1 = b.ReadU32(c.V1);if(Pgxp.CpuTracking){PgxpCpu.Lw(17,c.V1,c.S1);}
                c.RA = 2148545568U; if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                // iSNDenteraudio is called before allocation. From here on, each exit path calls
                // iSNDleaveaudio once.
                iSNDenteraudio(c,m);
                // A3 receives the address of the stack word at SP+40. After allocation succeeds,
                // that word is copied to the first word of the slot record.
                uint SP_006ed74 = c.SP;c.A3 = unchecked(c.SP + 40); if(Pgxp.CpuTracking){PgxpCpu.Addi(7,29,40,c.A3,SP_006ed74);}
                // Arguments for iSNDallocchan: the word at the third argument's record start, the
                // byte saved in S0, and the signed byte at +6 of that record.
                c.A0 = b.ReadU32(c.S5);if(Pgxp.CpuTracking){PgxpCpu.Lw(4,c.S5,c.A0);}
                c.A2 = (uint)((sbyte)b.ReadU8(unchecked(c.S5 + 6)));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(6);}
                c.A1 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(5,16,c.A1);}
                c.RA = 2148545588U; if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                iSNDallocchan(c,m);
                // The channel number is kept in S2 because it is needed for indexing, for the
                // calculation calls, for playback and for freeing.
                c.S2 = c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(18,2,c.S2);}
                // A negative channel number means allocation failed. The audio section is left and
                // the result is 4294967287U, which is -9 as a signed int.
                if ((int)c.S2 < 0)
                {
                    c.RA = 2148545608U; if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                    iSNDleaveaudio(c,m);
                    c.V0 = 4294967287U; if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                }
                else
                {
                    // The stack word whose address was passed to iSNDallocchan becomes the first
                    // word of the slot record at S1.
                    c.V0 = b.ReadU32(unchecked(c.SP + 40));if(Pgxp.CpuTracking){PgxpCpu.Lw(2,unchecked(c.SP + 40),c.V0);}
                    // *c.S1 = c.V0;
                    b.WriteU32(c.S1, c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S1,c.V0);}
                    // The 0xFFFFFFFF in V0 is truncated to 0xFFFF by the 16-bit store at S1+12.
                    // The other cleared fields are +4, +10, +14, +16 and +20.
                    c.V0 = 0xFFFFFFFFU; if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                    // *0xA[c.S1] = c.R0;
                    b.WriteU16(unchecked(c.S1 + 10), (ushort)0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sh(0,unchecked(c.S1 + 10),0);}
                    // *0xE[c.S1] = c.R0;
                    b.WriteU16(unchecked(c.S1 + 14), (ushort)0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sh(0,unchecked(c.S1 + 14),0);}
                    // *0x10[c.S1] = c.R0;
                    b.WriteU32(unchecked(c.S1 + 16), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S1 + 16),0);}
                    // *0x4[c.S1] = c.R0;
                    b.WriteU32(unchecked(c.S1 + 4), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S1 + 4),0);}
                    // *0x14[c.S1] = c.R0;
                    b.WriteU32(unchecked(c.S1 + 20), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S1 + 20),0);}
                    // *0xC[c.S1] = c.V0;
                    b.WriteU16(unchecked(c.S1 + 12), (ushort)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sh(2,unchecked(c.S1 + 12),c.V0);}
                    // Computes S2*100 as (((S2*2+S2)*8)+S2)*4. For example, channel 2 gives 4, 6,
                    // 48, 50 and then 200, the byte offset of its 100-byte entry.
                    uint S2_006edd0 = c.S2;c.V0 = c.S2 << 1;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,18,1,c.V0,S2_006edd0);}
                    uint V0_006edd4 = c.V0;uint acc = c.S2;c.V0 = unchecked(V0_006edd4 + acc);if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,18,c.V0,V0_006edd4,acc);}
                    uint V0_006edd8 = c.V0;c.V0 = c.V0 << 3;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,3,c.V0,V0_006edd8);}
                    uint V0_006eddc = c.V0;uint S2_006eddc = c.S2;c.V0 = unchecked(V0_006eddc + S2_006eddc);if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,18,c.V0,V0_006eddc,S2_006eddc);}
                    uint V0_006ede0 = c.V0;c.V0 = c.V0 << 2;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,2,c.V0,V0_006ede0);}
                    // The left/right word load pair reads the first four bytes of the second
                    // argument's record at any alignment. The store pair then writes them to
                    // S1+36..S1+39 the same way.
                    c.T0 = b.ReadWordLeft(c.T0, unchecked(c.S6 + 3));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(8);}
                    c.T0 = b.ReadWordRight(c.T0, c.S6);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(8);}
                    // *0x27[c.S1] = c.T0;
                    b.WriteWordLeft(unchecked(c.S1 + 39), c.T0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S1 + 39),c.T0);}
                    // *0x24[c.S1] = c.T0;
                    b.WriteWordRight(unchecked(c.S1 + 36), c.T0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S1 + 36),c.T0);}
                    // V1 is the start of the channel entry array. Both branches below compute S0 =
                    // V1 + S2*100, so S0 points at the chosen channel's entry.
                    c.V1 = b.ReadU32(unchecked(c.S3 + 148));if(Pgxp.CpuTracking){PgxpCpu.Lw(3,unchecked(c.S3 + 148),c.V1);}
                    // A zero signed byte at +11 of the fourth argument's record selects the
                    // computed value below. A nonzero byte selects the stored 16-bit value at +16
                    // instead.
                    c.A0 = (uint)((sbyte)b.ReadU8(unchecked(c.S4 + 11)));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(4);}
                    if (c.A0 == 0)
                    {
                        uint V1_006ee00 = c.V1;uint V0_006ee00 = c.V0;c.S0 = unchecked(V1_006ee00 + V0_006ee00);if(Pgxp.CpuTracking){PgxpCpu.Add(16,3,2,c.S0,V1_006ee00,V0_006ee00);}
                        c.V0 = (uint)((sbyte)b.ReadU8(unchecked(c.S4 + 7)));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
                        // S3 = ((signed byte at +7) - 64) << 8, kept to 16 bits. For example, 96
                        // gives 32 and then 8192. A byte of 0 gives -64, and after the mask
                        // 0xC000.
                        uint V0_006ee20 = c.V0;c.S3 = unchecked(c.V0 - 64);if(Pgxp.CpuTracking){PgxpCpu.Addi(19,2,-64,c.S3,V0_006ee20);}
                        uint S3_006ee24 = c.S3;c.S3 = c.S3 << 8;if(Pgxp.CpuTracking){PgxpCpu.Sll(19,19,8,c.S3,S3_006ee24);}
                        uint S3_006ee28 = c.S3;c.S3 = c.S3 & 0xFFFFU;if(Pgxp.CpuTracking){PgxpCpu.Andi(19,19,0xFFFF,c.S3,S3_006ee28);}
                        // Both branches leave V0 = 0xFFFFFFFF, so the byte at S0+10 is always
                        // written as 0xFF. S3 now holds the value later passed as A2 to playback.
                        c.V0 = 0xFFFFFFFFU; if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                    }
                    else
                    {
                        uint V1_006ee08 = c.V1;uint V0_006ee08 = c.V0;c.S0 = unchecked(V1_006ee08 + V0_006ee08);if(Pgxp.CpuTracking){PgxpCpu.Add(16,3,2,c.S0,V1_006ee08,V0_006ee08);}
                        c.S3 = b.ReadU16(unchecked(c.S4 + 16));if(Pgxp.CpuTracking){PgxpCpu.Lh(19,unchecked(c.S4 + 16),c.S3);}
                        c.V0 = 0xFFFFFFFFU; if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                    }
                    // *0xA[c.S0] = c.V0;
                    b.WriteU8(unchecked(c.S0 + 10), (byte)(c.V0));
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 10),c.V0);}
                    // From here the channel entry at S0 is filled from the third argument's record
                    // (S5) and the fourth argument's record (S4), interleaved with constants and
                    // zeroes.
                    c.V0 = b.ReadU16(unchecked(c.S5 + 4));if(Pgxp.CpuTracking){PgxpCpu.Lh(2,unchecked(c.S5 + 4),c.V0);}
                    c.A0 = 2147418112U; if(Pgxp.CpuTracking){PgxpCpu.Lui(4,c.A0);}
                    // *0x5C[c.S0] = c.V0;
                    b.WriteU16(unchecked(c.S0 + 92), (ushort)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sh(2,unchecked(c.S0 + 92),c.V0);}
                    c.V0 = b.ReadU16(unchecked(c.S4 + 12));if(Pgxp.CpuTracking){PgxpCpu.Lh(2,unchecked(c.S4 + 12),c.V0);}
                    // OR-ing 0xFFFF into 0x7FFF0000 gives 0x7FFFFFFF, the largest positive signed
                    // 32-bit value, which is stored at S0+40.
                    uint A0_006ee44 = c.A0;c.A0 = c.A0 | 0xFFFFU; if(Pgxp.CpuTracking){PgxpCpu.Ori(4,4,0xFFFF,c.A0,A0_006ee44);}
                    // *0x14[c.S0] = c.R0;
                    b.WriteU32(unchecked(c.S0 + 20), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S0 + 20),0);}
                    // *0x60[c.S0] = c.V0;
                    b.WriteU16(unchecked(c.S0 + 96), (ushort)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sh(2,unchecked(c.S0 + 96),c.V0);}
                    c.V1 = (uint)((sbyte)b.ReadU8(unchecked(c.S4 + 8)));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
                    c.V0 = 8323072U; if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                    // *0x20[c.S0] = c.R0;
                    b.WriteU32(unchecked(c.S0 + 32), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S0 + 32),0);}
                    // *0x28[c.S0] = c.A0;
                    b.WriteU32(unchecked(c.S0 + 40), c.A0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(4,unchecked(c.S0 + 40),c.A0);}
                    // *0x24[c.S0] = c.V0;
                    b.WriteU32(unchecked(c.S0 + 36), c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(2,unchecked(c.S0 + 36),c.V0);}
                    // The signed byte from +8 of the fourth record is moved into the upper half.
                    // For example, 3 becomes 196608 before it is stored at S0+28.
                    uint V1_006ee64 = c.V1;c.V1 = c.V1 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(3,3,16,c.V1,V1_006ee64);}
                    // *0x1C[c.S0] = c.V1;
                    b.WriteU32(unchecked(c.S0 + 28), c.V1);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(3,unchecked(c.S0 + 28),c.V1);}
                    c.V0 = b.ReadU8(unchecked(c.S5 + 7));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
                    // *0x2C[c.S0] = c.V0;
                    b.WriteU8(unchecked(c.S0 + 44), (byte)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 44),c.V0);}
                    c.V0 = b.ReadU8(unchecked(c.S5 + 8));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
                    // *0x2E[c.S0] = c.V0;
                    b.WriteU8(unchecked(c.S0 + 46), (byte)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 46),c.V0);}
                    c.V1 = b.ReadU8(unchecked(c.S4 + 9));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
                    // The value 1 is stored in the bytes at +48 and +51. The bytes at +49 and +50
                    // are cleared.
                    c.V0 = 1U; if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                    // *0x30[c.S0] = c.V0;
                    b.WriteU8(unchecked(c.S0 + 48), (byte)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 48),c.V0);}
                    // *0x31[c.S0] = c.R0;
                    b.WriteU8(unchecked(c.S0 + 49), (byte)0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 49),0);}
                    // *0x32[c.S0] = c.R0;
                    b.WriteU8(unchecked(c.S0 + 50), (byte)0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 50),0);}
                    // *0x33[c.S0] = c.V0;
                    b.WriteU8(unchecked(c.S0 + 51), (byte)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 51),c.V0);}
                    // *0x2F[c.S0] = c.V1;
                    b.WriteU8(unchecked(c.S0 + 47), (byte)(c.V1));
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 47),c.V1);}
                    c.V0 = b.ReadU8(unchecked(c.S5 + 9));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
                    // *0x34[c.S0] = c.V0;
                    b.WriteU8(unchecked(c.S0 + 52), (byte)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 52),c.V0);}
                    c.V0 = b.ReadU8(unchecked(c.S4 + 10));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
                    // *0x35[c.S0] = c.V0;
                    b.WriteU8(unchecked(c.S0 + 53), (byte)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 53),c.V0);}
                    c.V1 = (uint)((sbyte)b.ReadU8(unchecked(c.S5 + 10)));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
                    // *0x37[c.S0] = c.R0;
                    b.WriteU8(unchecked(c.S0 + 55), (byte)0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 55),0);}
                    // *0x36[c.S0] = c.R0;
                    b.WriteU8(unchecked(c.S0 + 54), (byte)0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 54),0);}
                    // The same multiply-by-100 sequence as for the channel offset, applied to the
                    // signed byte at +10 of the third record. For example, 5 gives 500, stored as
                    // 16 bits at S0+90.
                    uint V1_006eeb4 = c.V1;c.V0 = c.V1 << 1;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,3,1,c.V0,V1_006eeb4);}
                    uint V0_006eeb8 = c.V0;uint V1_006eeb8 = c.V1;c.V0 = unchecked(V0_006eeb8 + V1_006eeb8);if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,3,c.V0,V0_006eeb8,V1_006eeb8);}
                    uint V0_006eebc = c.V0;c.V0 = c.V0 << 3;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,3,c.V0,V0_006eebc);}
                    uint V0_006eec0 = c.V0;uint V1_006eec0 = c.V1;c.V0 = unchecked(V0_006eec0 + V1_006eec0);if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,3,c.V0,V0_006eec0,V1_006eec0);}
                    uint V0_006eec4 = c.V0;c.V0 = c.V0 << 2;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,2,c.V0,V0_006eec4);}
                    // *0x5A[c.S0] = c.V0;
                    b.WriteU16(unchecked(c.S0 + 90), (ushort)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sh(2,unchecked(c.S0 + 90),c.V0);}
                    c.V0 = b.ReadU8(unchecked(c.S4 + 7));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
                    // A0 is set to the channel here and set again before iSNDcalcvol. Only the S
                    // registers are saved across calls in this code, so A0 cannot be relied on
                    // after iSNDcalcpitch.
                    c.A0 = c.S2;if(Pgxp.CpuTracking){PgxpCpu.Move(4,18,c.A0);}
                    // *0x40[c.S0] = c.R0;
                    b.WriteU32(unchecked(c.S0 + 64), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S0 + 64),0);}
                    // *0x44[c.S0] = c.R0;
                    b.WriteU32(unchecked(c.S0 + 68), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S0 + 68),0);}
                    // *0x3D[c.S0] = c.V0;
                    b.WriteU8(unchecked(c.S0 + 61), (byte)c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(unchecked(c.S0 + 61),c.V0);}
                    // *0x48[c.S0] = c.R0;
                    b.WriteU32(unchecked(c.S0 + 72), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S0 + 72),0);}
                    // *0x4C[c.S0] = c.R0;
                    b.WriteU32(unchecked(c.S0 + 76), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S0 + 76),0);}
                    // *0x50[c.S0] = c.R0;
                    b.WriteU32(unchecked(c.S0 + 80), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S0 + 80),0);}
                    // *0x54[c.S0] = c.R0;
                    b.WriteU32(unchecked(c.S0 + 84), 0u);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(0,unchecked(c.S0 + 84),0);}
                    // *0x5E[c.S0] = c.R0;
                    b.WriteU16(unchecked(c.S0 + 94), (ushort)0);
                    // Every field these two calculation routines might read has now been written,
                    // so the order of the stores above and the calls below must be kept.
                    if(Pgxp.CpuTracking){PgxpCpu.Sh(0,unchecked(c.S0 + 94),0);}
                    c.RA = 2148545968U; if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                    iSNDcalcpitch(c,m);
                    c.A0 = c.S2;if(Pgxp.CpuTracking){PgxpCpu.Move(4,18,c.A0);}
                    c.RA = 2148545976U; if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                    iSNDcalcvol(c,m);
                    // The half at S0+98 is read after the calculations and stored at SP+16, the
                    // first of the stack words filled for iSNDplatformpacketplay.
                    c.V0 = b.ReadU16(unchecked(c.S0 + 98));if(Pgxp.CpuTracking){PgxpCpu.Lh(2,unchecked(c.S0 + 98),c.V0);}
                    c.A3 = (uint)((sbyte)b.ReadU8(unchecked(c.S0 + 45)));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(7);}
                    // *0x10[SP] = c.V0;
                    b.WriteU32(unchecked(c.SP + 16), c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(2,unchecked(c.SP + 16),c.V0);}
                    c.V0 = b.ReadU16(unchecked(c.S4 + 14));if(Pgxp.CpuTracking){PgxpCpu.Lh(2,unchecked(c.S4 + 14),c.V0);}
                    // *0x14[SP] = c.V0;
                    b.WriteU32(unchecked(c.SP + 20), c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(2,unchecked(c.SP + 20),c.V0);}
                    c.V0 = 2148859904U; if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                    c.V1 = (uint)((sbyte)b.ReadU8(unchecked(c.S0 + 52)));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
                    // V0 is a word read at a fixed offset from the base constant. It is multiplied
                    // by the byte stored at S0+52, and the low 32 bits of that product are then
                    // multiplied by the byte at S0+53.
                    uint V0_006ef2c = c.V0;c.V0 = b.ReadU32(unchecked(c.V0 - 29636));if(Pgxp.CpuTracking){PgxpCpu.Lw(2,unchecked(V0_006ef2c - 29636),c.V0);}
                    uint V0_006ef30 = c.V0;uint V1_006ef30 = c.V1;long prod_006ef30 = (long)(int)V0_006ef30 * (long)(int)V1_006ef30;c.LO = unchecked((uint)prod_006ef30);c.HI = unchecked((uint)(prod_006ef30 >> 32));if(Pgxp.CpuTracking){PgxpCpu.Mult(2,3,c.HI,c.LO,V0_006ef30,V1_006ef30,true);}
                    c.T4 = c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(12,c.T4,c.LO);}
                    c.V1 = (uint)((sbyte)b.ReadU8(unchecked(c.S0 + 53)));if(Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
                    uint T4_006ef3c = c.T4;uint V1_006ef3c = c.V1;long prod_006ef3c = (long)(int)T4_006ef3c * (long)(int)V1_006ef3c;c.LO = unchecked((uint)prod_006ef3c);c.HI = unchecked((uint)(prod_006ef3c >> 32));if(Pgxp.CpuTracking){PgxpCpu.Mult(12,3,c.HI,c.LO,T4_006ef3c,V1_006ef3c,true);}
                    c.V1 = c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(3,c.V1,c.LO);}
                    // Builds the fixed multiplier used to divide the product in V1 by a constant
                    // without a divide instruction. HI is taken after this multiply.
                    c.V0 = 2181431296U; if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                    uint V0_006ef48 = c.V0;c.V0 = c.V0 | 0x1029U;if(Pgxp.CpuTracking){PgxpCpu.Ori(2,2,0x1029,c.V0,V0_006ef48);}
                    uint V1_006ef4c = c.V1;uint V0_006ef4c = c.V0;long prod_006ef4c = (long)(int)V1_006ef4c * (long)(int)V0_006ef4c;c.LO = unchecked((uint)prod_006ef4c);c.HI = unchecked((uint)(prod_006ef4c >> 32));if(Pgxp.CpuTracking){PgxpCpu.Mult(3,2,c.HI,c.LO,V1_006ef4c,V0_006ef4c,true);}
                    // Playback arguments are A0 = the first argument, A1 = the channel, A2 = the
                    // value chosen in the branch, A3 = the signed byte at S0+45. The stack words
                    // hold the half from S0+98, the half from S4+14, the quotient, the second
                    // argument pointer and the address S5+12.
                    c.A0 = c.S7;if(Pgxp.CpuTracking){PgxpCpu.Move(4,23,c.A0);}
                    c.A1 = c.S2;if(Pgxp.CpuTracking){PgxpCpu.Move(5,18,c.A1);}
                    c.A2 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(6,19,c.A2);}
                    // *0x1C[SP] = c.S6;
                    b.WriteU32(unchecked(c.SP + 28), c.S6);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(22,unchecked(c.SP + 28),c.S6);}
                    uint S5_006ef60 = c.S5;c.V0 = unchecked(c.S5 + 12); if(Pgxp.CpuTracking){PgxpCpu.Addi(2,21,12,c.V0,S5_006ef60);}
                    // *0x20[SP] = c.V0;
                    b.WriteU32(unchecked(c.SP + 32), c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(2,unchecked(c.SP + 32),c.V0);}
                    c.T4 = c.HI;if(Pgxp.CpuTracking){PgxpCpu.Mfhi(12,c.T4,c.HI);}
                    // Adds V1 to the high product word and shifts right arithmetically by 13.
                    // Subtracting V1>>31, which is -1 for a negative V1, adds one to negative
                    // results, so the quotient rounds toward zero.
                    uint T4_006ef6c = c.T4;uint V1_006ef6c = c.V1;c.V0 = unchecked(T4_006ef6c + V1_006ef6c);if(Pgxp.CpuTracking){PgxpCpu.Add(2,12,3,c.V0,T4_006ef6c,V1_006ef6c);}
                    uint V0_006ef70 = c.V0;c.V0 = unchecked((uint)((int)V0_006ef70 >> 13));if(Pgxp.CpuTracking){PgxpCpu.Sra(2,2,13,c.V0,V0_006ef70);}
                    uint V1_006ef74 = c.V1;c.V1 = unchecked((uint)((int)V1_006ef74 >> 31));if(Pgxp.CpuTracking){PgxpCpu.Sra(3,3,31,c.V1,V1_006ef74);}
                    uint V0_006ef78 = c.V0;uint V1_006ef78 = c.V1;c.V0 = unchecked(V0_006ef78 - V1_006ef78);if(Pgxp.CpuTracking){PgxpCpu.Sub(2,2,3,c.V0,V0_006ef78,V1_006ef78);}
                    // *0x18[SP] = c.V0;
                    b.WriteU32(unchecked(c.SP + 24), c.V0);
                    if(Pgxp.CpuTracking){PgxpCpu.Sw(2,unchecked(c.SP + 24),c.V0);}
                    c.RA = 2148546104U; if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                    iSNDplatformpacketplay(c,m);
                    // A non-negative playback result leaves the audio section and returns the
                    // first word of the slot record, which was set from the stack word after
                    // allocation.
                    c.S0 = c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(16,2,c.S0);}
                    if ((int)c.S0 >= 0)
                    {
                        c.RA = 2148546124U; if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                        iSNDleaveaudio(c,m);
                        c.V0 = b.ReadU32(c.S1);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S1,c.V0);}
                    }
                    else
                    {
                        // On playback failure the channel is freed before leaving the audio
                        // section, and playback's negative code is returned unchanged.
                        c.A0 = c.S2;if(Pgxp.CpuTracking){PgxpCpu.Move(4,18,c.A0);}
                        c.RA = 2148546144U; if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                        iSNDfreechan(c,m);
                        c.RA = 2148546152U; if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                        iSNDleaveaudio(c,m);
                        c.V0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(2,16,c.V0);}
                    }
                }
            }
            else
            {
                c.S4 = c.A3;if(Pgxp.CpuTracking){PgxpCpu.Move(20,7,c.S4);}
                // The not-ready result is 4294967286U, which is -10 as a signed int, returned
                // without entering the audio section.
                c.V0 = 4294967286U; if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
            }
            // The common epilogue restores RA and S0–S7 from the frame and pops the 88 bytes. V0
            // is left untouched, so it carries the result chosen by whichever branch ran.
            c.RA = b.ReadU32(unchecked(c.SP + 80));if(Pgxp.CpuTracking){PgxpCpu.Lw(31,unchecked(c.SP + 80),c.RA);}
            c.S7 = b.ReadU32(unchecked(c.SP + 76));if(Pgxp.CpuTracking){PgxpCpu.Lw(23,unchecked(c.SP + 76),c.S7);}
            c.S6 = b.ReadU32(unchecked(c.SP + 72));if(Pgxp.CpuTracking){PgxpCpu.Lw(22,unchecked(c.SP + 72),c.S6);}
            c.S5 = b.ReadU32(unchecked(c.SP + 68));if(Pgxp.CpuTracking){PgxpCpu.Lw(21,unchecked(c.SP + 68),c.S5);}
            c.S4 = b.ReadU32(unchecked(c.SP + 64));if(Pgxp.CpuTracking){PgxpCpu.Lw(20,unchecked(c.SP + 64),c.S4);}
            c.S3 = b.ReadU32(unchecked(c.SP + 60));if(Pgxp.CpuTracking){PgxpCpu.Lw(19,unchecked(c.SP + 60),c.S3);}
            c.S2 = b.ReadU32(unchecked(c.SP + 56));if(Pgxp.CpuTracking){PgxpCpu.Lw(18,unchecked(c.SP + 56),c.S2);}
            c.S1 = b.ReadU32(unchecked(c.SP + 52));if(Pgxp.CpuTracking){PgxpCpu.Lw(17,unchecked(c.SP + 52),c.S1);}
            c.S0 = b.ReadU32(unchecked(c.SP + 48));if(Pgxp.CpuTracking){PgxpCpu.Lw(16,unchecked(c.SP + 48),c.S0);}
            uint SP_006efd0 = c.SP;c.SP = unchecked(c.SP + 88);if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,88,c.SP,SP_006efd0);}
        }
    }
}
