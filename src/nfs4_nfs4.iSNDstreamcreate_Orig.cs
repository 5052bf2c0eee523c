/*
 * Sets up a stream control block in memory the caller supplies, records it in a global table and
 * returns its table index, or a negative code. A global enable byte and the first table entry are
 * checked first. The block is then split in order: a 96-byte header, 44 bytes per unit of the
 * second argument, packet-play space sized by SNDPKTPLAY_overhead, and a remainder. If
 * SNDPKTPLAY_create succeeds, the seventh argument chooses between building a stream in the
 * remainder with STREAM_create and storing a stream the caller passes in. The header is then
 * filled, stored in the table and passed to SNDSTRM_purge.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
	public static partial class nfs4_nfs4
	{
		/// <summary>
		/// Arguments follow the MIPS convention. A0 points to a 20-byte record that is copied into
		/// the header, A1 is a count, A2 is handed to SNDPKTPLAY_overhead and A3 is the start of
		/// the block. The fifth to seventh arguments come from the caller's stack: the block size,
		/// a stream value and a flag. The result is returned in V0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void iSNDstreamcreate_Orig(CpuContext c, IMemory m)
		{
			PSMemory mem = (PSMemory)m;
			uint spBefore = c.SP;
			// With the 64-byte frame in place, the caller's stack arguments start at SP+80, so
			// SP+80, SP+84 and SP+88 hold the fifth, sixth and seventh arguments.
			c.SP = c.SP - 64;
			// Each PGXP call repeats the operation above it using MIPS register numbers (29 is SP,
			// 31 is RA), so tracking stays in step with the CPU state.
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, spBefore);
			c.V0 = 2148859904;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			mem.WriteU32(c.SP + 36, c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
			c.S3 = mem.ReadU32(c.SP + 80);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 80, c.S3);
			// The byte is sign-extended. A zero value skips all setup and returns -10.
			c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.V0 - 29736);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			mem.WriteU32(c.SP + 52, c.S7);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52, c.S7);
			c.S7 = mem.ReadU32(c.SP + 88);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 88, c.S7);
			mem.WriteU32(c.SP + 56, c.FP);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56, c.FP);
			c.FP = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
			mem.WriteU32(c.SP + 44, c.S5);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
			c.S5 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
			mem.WriteU32(c.SP + 48, c.S6);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48, c.S6);
			c.S6 = c.A2;
			if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
			mem.WriteU32(c.SP + 32, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
			c.S2 = c.A3;
			if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
			mem.WriteU32(c.SP + 60, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
			mem.WriteU32(c.SP + 40, c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
			mem.WriteU32(c.SP + 28, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
			if (c.V0 != 0)
			{
				// S0 is saved on both paths so that the shared epilogue can restore it.
				mem.WriteU32(c.SP + 24, c.S0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
				c.A1 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
				c.V0 = 2148794368;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				uint tableHi = c.V0;
				c.V1 = c.V0 - 580;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -580, c.V1, tableHi);
				bool slotFound = false;
				// A1 is the table index and V1 the address of the entry being checked. An entry
				// that reads zero counts as free.
				while (true)
				{
					// Pending interrupts are polled on each pass.
					Interrupts.Poll(c, m);
					c.V0 = mem.ReadU32(c.V1);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
					if (c.V0 == 0)
					{
						c.S1 = c.S2;
						if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
						slotFound = true;
						break;
					}
					c.S1 = c.S2;
					if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
					uint prevIndex = c.A1;
					c.A1 = c.A1 + 1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prevIndex);
					// After the first entry A1 is 1, so only entry 0 is examined. If that entry is
					// nonzero, the loop ends with slotFound still false.
					if ((int)c.A1 > 0)
					{
						break;
					}
					uint prevSlot = c.V1;
					c.V1 = c.V1 + 4;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, prevSlot);
				}
				if (!slotFound)
				{
					uint lastSlot = c.V1;
					c.V1 = c.V1 + 4;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, lastSlot);
					// An occupied entry makes the call return -9 as a signed value.
					c.V0 = 4294967287u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				}
				else
				{
					uint slotAddr = c.S1;
					// S2 points just past the 96-byte header. S3 tracks the bytes left in the
					// block and shrinks by the same amount each time S2 moves forward.
					c.S2 = c.S1 + 96;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 17, 96, c.S2, slotAddr);
					uint limitBefore = c.S3;
					c.S3 = c.S3 - 96;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, -96, c.S3, limitBefore);
					uint channels = c.S5;
					// Shifts and adds compute 44 times the count without a multiply. For a count
					// of 2 the steps give 4, 6, 24, 22 and then 88.
					c.V0 = c.S5 << 1;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 1, c.V0, channels);
					uint twice = c.V0;
					uint channelsAdd = c.S5;
					c.V0 = twice + channelsAdd;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, twice, channelsAdd);
					uint times3 = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, times3);
					uint times12 = c.V0;
					uint channelsSub = c.S5;
					c.V0 = times12 - channelsSub;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 21, c.V0, times12, channelsSub);
					uint times11 = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, times11);
					// The first header word points to the 44-per-unit area that starts after the
					// header.
					mem.WriteU32(c.S1, c.S2);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1, c.S2);
					uint bufStart = c.S2;
					uint bufSize = c.V0;
					c.S2 = bufStart + bufSize;
					if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, bufStart, bufSize);
					uint limitPrev = c.S3;
					uint limitSize = c.V0;
					c.S3 = limitPrev - limitSize;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 19, 2, c.S3, limitPrev, limitSize);
					c.A0 = c.S6;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
					// S4 keeps the index of the free entry, which is 0 on this path, for the table
					// store and the return value.
					c.S4 = c.A1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
					c.RA = 2148442440;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					// The first call sizes the packet-play region. S0 keeps that region's start,
					// and S2 and S3 are moved past it.
					SNDPKTPLAY_overhead(c, m);
					c.S0 = c.S2;
					if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
					uint afterOverhead = c.S2;
					uint overhead = c.V0;
					c.S2 = afterOverhead + overhead;
					if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, afterOverhead, overhead);
					uint limitAfter = c.S3;
					uint overheadSize = c.V0;
					c.S3 = limitAfter - overheadSize;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 19, 2, c.S3, limitAfter, overheadSize);
					c.A0 = c.S6;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
					c.RA = 2148442460;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					// The second call supplies the size argument for SNDPKTPLAY_create. The region
					// start comes from S0, and A2 and A3 are two fixed addresses.
					SNDPKTPLAY_overhead(c, m);
					c.A0 = c.S0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
					c.A1 = c.V0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
					c.A2 = 2148466688;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
					uint firstHandlerHi = c.A2;
					c.A2 = c.A2 - 26900;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -26900, c.A2, firstHandlerHi);
					c.A3 = 2148466688;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
					uint secondHandlerHi = c.A3;
					c.A3 = c.A3 - 26832;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -26832, c.A3, secondHandlerHi);
					c.RA = 2148442488;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					SNDPKTPLAY_create(c, m);
					// The create result is kept at header offset 12. A negative value stops setup
					// and is returned as is.
					mem.WriteU32(c.S1 + 12, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12, c.V0);
					c.V0 = mem.ReadU32(c.S1 + 12);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12, c.V0);
					if ((int)c.V0 >= 0)
					{
						c.V0 = 2148794368;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V1 = mem.ReadU32(c.S1 + 12);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 12, c.V1);
						uint tableHi2 = c.V0;
						c.V0 = c.V0 - 580;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -580, c.V0, tableHi2);
						uint handle = c.V1;
						uint tableBase = c.V0;
						// The non-negative result is used as a byte offset from the table base,
						// and the byte at offset 4 from that address receives the slot index.
						c.V1 = handle + tableBase;
						if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, handle, tableBase);
						// A zero seventh argument builds a new stream. Any other value stores the
						// sixth argument as the stream.
						if (c.S7 == 0)
						{
							mem.WriteU8(c.V1 + 4, (byte)c.S4);
							if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4, c.S4);
							uint channelCount = c.S5;
							// STREAM_create receives count+1, 1 and 1, then the remaining area's
							// start in A3 and its remaining size as a fifth argument at SP+16. Its
							// result goes to header offset 4.
							c.A0 = c.S5 + 1;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, 1, c.A0, channelCount);
							c.A1 = 1;
							if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
							c.A2 = c.A1;
							if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
							c.A3 = c.S2;
							if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
							mem.WriteU32(c.SP + 16, c.S3);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16, c.S3);
							c.RA = 2148442592;
							if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							STREAM_create(c, m);
							mem.WriteU32(c.S1 + 4, c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
							c.A0 = c.V0;
							if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
							mem.WriteU8(c.S1 + 24, (byte)0);
							if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 24, 0);
							c.RA = 2148442612;
							if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							STREAM_buffersize(c, m);
							// Multiplying by 1431655766, keeping the high word and subtracting the
							// sign bit gives the signed size divided by three, truncated toward
							// zero. For a size of 300, HI is 100 and the sign is 0, so the result
							// is 100.
							c.V1 = 1431633920;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
							uint magicHi = c.V1;
							c.V1 = c.V1 | 21846;
							if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 21846, c.V1, magicHi);
							uint bufferSize = c.V0;
							uint magic = c.V1;
							long product = (long)(int)bufferSize * (long)(int)magic;
							c.LO = (uint)product;
							c.HI = (uint)(product >> 32);
							if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, bufferSize, magic, true);
							uint sizeValue = c.V0;
							c.V0 = (uint)((int)c.V0 >> 31);
							if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, sizeValue);
							c.A0 = mem.ReadU32(c.S1 + 4);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4, c.A0);
							c.T0 = c.HI;
							if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
							uint quotientHi = c.T0;
							uint signBit = c.V0;
							c.A1 = quotientHi - signBit;
							if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 8, 2, c.A1, quotientHi, signBit);
							c.RA = 2148442644;
							if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							// func_800EA68C receives the new stream and one third of its buffer
							// size.
							func_800EA68C(c, m);
							c.V0 = uint.MaxValue;
							if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						}
						else
						{
							// On this path the sixth argument is stored as the stream, and the
							// byte at offset 24 is 1 instead of 0.
							mem.WriteU8(c.V1 + 4, (byte)c.S4);
							if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4, c.S4);
							c.V0 = mem.ReadU32(c.SP + 84);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 84, c.V0);
							mem.WriteU32(c.S1 + 4, c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
							c.V0 = 1;
							if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							mem.WriteU8(c.S1 + 24, (byte)c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 24, c.V0);
							c.V0 = uint.MaxValue;
							if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						}
						// Both paths meet here with V0 = -1. Offset 16 is cleared, offset 8 gets
						// -1 and the byte at offset 21 gets the low byte of the count.
						mem.WriteU32(c.S1 + 16, 0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 16, 0);
						mem.WriteU32(c.S1 + 8, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8, c.V0);
						mem.WriteU8(c.S1 + 21, (byte)c.S5);
						if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 21, c.S5);
						// Five words from the A0 record are copied to header offsets 76 to 92.
						c.T1 = mem.ReadU32(c.FP);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.FP, c.T1);
						c.T2 = mem.ReadU32(c.FP + 4);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.FP + 4, c.T2);
						c.T3 = mem.ReadU32(c.FP + 8);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.FP + 8, c.T3);
						c.T0 = mem.ReadU32(c.FP + 12);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.FP + 12, c.T0);
						mem.WriteU32(c.S1 + 76, c.T1);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S1 + 76, c.T1);
						mem.WriteU32(c.S1 + 80, c.T2);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S1 + 80, c.T2);
						mem.WriteU32(c.S1 + 84, c.T3);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S1 + 84, c.T3);
						mem.WriteU32(c.S1 + 88, c.T0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S1 + 88, c.T0);
						c.T1 = mem.ReadU32(c.FP + 16);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.FP + 16, c.T1);
						mem.WriteU32(c.S1 + 92, c.T1);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S1 + 92, c.T1);
						c.RA = 2148442712;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						// This check runs before the table entry is written. A zero result
						// registers a client with iSNDserveraddclient and stores a fixed code
						// address in a global word.
						iSNDstreamnumcreated(c, m);
						if (c.V0 != 0)
						{
							c.V1 = 2148794368;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						}
						else
						{
							c.V1 = 2148794368;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
							c.A0 = 2148466688;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
							uint clientHi = c.A0;
							c.A0 = c.A0 - 24852;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -24852, c.A0, clientHi);
							c.RA = 2148442732;
							if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							iSNDserveraddclient(c, m);
							c.V1 = 2148859904;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
							c.V0 = 2148466688;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
							uint handlerHi = c.V0;
							c.V0 = c.V0 - 27280;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -27280, c.V0, handlerHi);
							mem.WriteU32(c.V1 - 29660, c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 29660, c.V0);
							c.V1 = 2148794368;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
						}
						// Table entry S4 is set to the header address, at table base plus index
						// times 4. For index 0 that is the table base itself.
						uint tableHi3 = c.V1;
						c.V1 = c.V1 - 580;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -580, c.V1, tableHi3);
						uint slotIndex = c.S4;
						c.V0 = c.S4 << 2;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, slotIndex);
						uint slotOffset = c.V0;
						uint tableAddr = c.V1;
						c.V0 = slotOffset + tableAddr;
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, slotOffset, tableAddr);
						mem.WriteU32(c.V0, c.S1);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0, c.S1);
						c.A0 = c.S4;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
						c.RA = 2148442776;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						// SNDSTRM_purge is called with the index, and the index is then returned.
						SNDSTRM_purge(c, m);
						c.V0 = c.S4;
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
					}
					else
					{
						c.V0 = 2148794368;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						// The create result stored at offset 12 becomes the negative return value.
						c.V0 = mem.ReadU32(c.S1 + 12);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12, c.V0);
					}
				}
			}
			else
			{
				mem.WriteU32(c.SP + 24, c.S0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
				// This is the disabled case, which returns -10 as a signed value.
				c.V0 = 4294967286u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			}
			// Saved registers are reloaded from the same frame offsets they were stored at, which
			// puts the caller's values back before return.
			c.RA = mem.ReadU32(c.SP + 60);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
			c.FP = mem.ReadU32(c.SP + 56);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56, c.FP);
			c.S7 = mem.ReadU32(c.SP + 52);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52, c.S7);
			c.S6 = mem.ReadU32(c.SP + 48);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48, c.S6);
			c.S5 = mem.ReadU32(c.SP + 44);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
			c.S4 = mem.ReadU32(c.SP + 40);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
			c.S3 = mem.ReadU32(c.SP + 36);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
			c.S2 = mem.ReadU32(c.SP + 32);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
			c.S1 = mem.ReadU32(c.SP + 28);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
			c.S0 = mem.ReadU32(c.SP + 24);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
			uint spRestore = c.SP;
			// Releasing the 64-byte frame returns SP to its value on entry.
			c.SP = c.SP + 64;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, spRestore);
		}
	}
}
