/*
 * Walks every shape in a shape container, passes each non-null shape to
 * Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap along with the next 16-byte record from the A1 array,
 * and builds two lookup tables from the shape names. func_800F17E0 supplies the shape count, and
 * shapepointer and shapename fetch each shape and copy its name into a stack buffer. The leading
 * name bytes decide which table, if any, the shape enters. The 1024-byte pair table whose pointer
 * is kept at GP+6308 is always allocated. The 384-byte range table at GP+6304 is allocated only
 * when the halfword flag read at entry is nonzero. Both tables are reset before the loop.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
public static partial class nfs4_nfs4
{
	/// <summary>
	/// Arguments arrive in CpuContext registers. A0 is the container handed to every shape helper
	/// and A1 is the first 16-byte record. A2 is ORed with 2 for the load call, and A3 is passed
	/// through unchanged. A fifth argument is read from the caller's stack at SP+104.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void LoadShapesAndMakePmx__FPcP12Draw_tPixMapiii_Orig(CpuContext c, IMemory m)
	{
		// The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
		// here.
		var b = (PSMemory)m;
				c.V0 = 2148663296u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				// This signed halfword is read again at the name checks further down. When it is
				// zero, the range table is neither allocated nor filled, and S5 keeps the value
				// -1.
				c.V0 = (uint)(short)(b.ReadU16(c.V0 + 17772u));
// Each Pgxp call mirrors the operation just performed, and only when CpuTracking is on. Byte loads
// and stores only invalidate the tracked register or memory value.
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 17772u, c.V0);
				uint spEntry = c.SP;
				// The 88-byte frame holds the callee-saved registers at offsets 48 to 84. It also
				// holds the name buffer starting at SP+32, two scratch halfwords at SP+40 and
				// SP+42, and the outgoing stack arguments at SP+16 to SP+28.
				c.SP = c.SP - 88u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-88), c.SP, spEntry);
				b.WriteU32(c.SP + 72u, c.S6);
if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 72u, c.S6);
				// S6 keeps the container across all the helper calls, S4 walks the record array,
				// and FP keeps the fourth argument.
				c.S6 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
				b.WriteU32(c.SP + 64u, c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64u, c.S4);
				c.S4 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
				b.WriteU32(c.SP + 68u, c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68u, c.S5);
				// S5 is the default value for two stack arguments of the load call. It becomes -3
				// below when the flag is set.
				c.S5 = 4294967295u;
if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
				b.WriteU32(c.SP + 80u, c.FP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 80u, c.FP);
				c.FP = c.A3;
if (Pgxp.CpuTracking) PgxpCpu.Move(30, 7, c.FP);
				b.WriteU32(c.SP + 76u, c.S7);
if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 76u, c.S7);
				// S7 stays 0 for the whole call, so ORing it into the load flags leaves the third
				// argument unchanged.
				c.S7 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
				b.WriteU32(c.SP + 84u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);
				b.WriteU32(c.SP + 60u, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60u, c.S3);
				b.WriteU32(c.SP + 56u, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56u, c.S2);
				b.WriteU32(c.SP + 52u, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52u, c.S1);
				b.WriteU32(c.SP + 48u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
				// The range-table pointer is zeroed up front. When the flag is zero it is never
				// allocated, and the only code that reads it is also gated by the flag.
				b.WriteU32(c.GP + 6304u, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 6304u, 0u);
				uint a0High, a0Prev, v1Prev, v0Prev, a0Count, v1Step, v1Last;
				if (c.V0 == 0u)
{
					// A2 is spilled into the caller's home slot because the reservememadr calls
					// overwrite it. It is read back at SP+96 for every shape.
					b.WriteU32(c.SP + 96u, c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 96u, c.A2);
				}
				else
				{
					b.WriteU32(c.SP + 96u, c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 96u, c.A2);
					c.S5 = 4294967293u;
if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
					c.A0 = 2147811328u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
					a0High = c.A0;
					c.A0 = c.A0 + 28164u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(ushort)28164), c.A0, a0High);
					// 384 bytes hold 32 slots of 12 bytes each.
					c.A1 = 384u;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
					c.A2 = 16u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
					c.RA = 2148245856u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					reservememadr(c, m);
					b.WriteU32(c.GP + 6304u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6304u, c.V0);
					c.A0 = c.S7;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
					c.A1 = 4294967295u;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
					c.V1 = c.S7;
if (Pgxp.CpuTracking) PgxpCpu.Move(3, 23, c.V1);
					// Writes 0xFFFFFFFF into the first word of each slot. A0 counts 1 to 32 and V1
					// steps 0, 12, up to 372. This leaves both halfwords at +0 and +2 equal to
					// 0xFFFF. Lookups compare them with zero-extended name bytes (255 at most), so
					// an unused slot never matches.
					while (true)
					{
						RecompOne.Runtime.Interrupts.Poll(c, m);
						c.V0 = b.ReadU32(c.GP + 6304u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6304u, c.V0);
						a0Prev = c.A0;
						c.A0 = c.A0 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, a0Prev);
						v1Prev = c.V1;
						v0Prev = c.V0;
						c.V0 = v1Prev + v0Prev;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, v1Prev, v0Prev);
						b.WriteU32(c.V0, c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
						a0Count = c.A0;
						c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)32), c.V0, a0Count);
						if (c.V0 == 0u)
{
							break;
						}
						v1Step = c.V1;
						c.V1 = c.V1 + 12u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12), c.V1, v1Step);
					}
					v1Last = c.V1;
					c.V1 = c.V1 + 12u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12), c.V1, v1Last);
				}
				c.A0 = 2147811328u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				uint a0HighTex = c.A0;
				c.A0 = c.A0 + 28176u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(ushort)28176), c.A0, a0HighTex);
				// 1024 bytes hold 128 entries of 8 bytes each.
				c.A1 = 1024u;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				c.A2 = 16u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
				c.RA = 2148245920u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				reservememadr(c, m);
				b.WriteU32(c.GP + 6308u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6308u, c.V0);
				c.A0 = 4294967295u;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.V1 = 127u;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
				uint v0Base = c.V0;
				c.V0 = c.V0 + 1016u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1016), c.V0, v0Base);
				uint v1Count, v0Step;
				// Walks backwards from offset 1016 to 0 and stores 0xFFFF in the halfword at +2 of
				// each entry. V1 runs from 127 down to -1, giving 128 stores. As a signed value
				// this is -1, so untouched entries never satisfy the zero-result search further
				// down.
				while (true)
				{
					RecompOne.Runtime.Interrupts.Poll(c, m);
					b.WriteU16(c.V0 + 2u, (ushort)c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 2u, c.A0);
					v1Count = c.V1;
					c.V1 = c.V1 - 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, v1Count);
					if ((int)c.V1 < 0)
{
						break;
					}
					v0Step = c.V0;
					c.V0 = c.V0 - 8u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, v0Step);
				}
				uint v0Last = c.V0;
				c.V0 = c.V0 - 8u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, v0Last);
				c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
				c.RA = 2148245960u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				// Called with A0 = 0 before any texture is loaded.
				DrawSync_nfs4(c, m);
				// S0 is the shape index and S3 counts the range slots opened so far. S2 is the
				// byte offset of the next pair-table entry, growing by 8 per entry.
				c.S3 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
				c.S0 = c.S3;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
				c.S2 = c.S3;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 19, c.S2);
				uint shapeIndex, shapeCount, spName, shapeIndexCheck, flagsByte, t1Flags, s7Flags, a2Flags, spNameTail, s2First, v0First, s2Second, v0Second, s2Entry, a0Entry, s2Match, t0Match, s2Found, t0Found, a1Prev, a1Count, a0Step, a0Last, s2Skip, s2Next, flagsByte2, shiftBy, s3Value, shiftBy2, s3Value2, shifted, s3Add, slotIndex, slotOffset, slotTable, s3Prev, a0Prev2, a0Count2, v1Step2, v1Last2, s4Prev, s0Prev;
				// The count is fetched again on every pass and compared as signed. A count of 0 or
				// less ends the loop before any shape is processed.
				while (true)
				{
					RecompOne.Runtime.Interrupts.Poll(c, m);
					c.A0 = c.S6;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
					c.RA = 2148245980u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					func_800F17E0(c, m);
					shapeIndex = c.S0;
					shapeCount = c.V0;
					c.V0 = (uint)((int)shapeIndex < (int)shapeCount ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, shapeIndex, shapeCount);
					if (c.V0 == 0u)
{
						c.A0 = c.S6;
if (!Pgxp.CpuTracking) { break; }
						PgxpCpu.Move(4, 22, c.A0);
						break;
					}
					c.A0 = c.S6;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
					c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
					c.RA = 2148246000u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					shapepointer(c, m);
					c.S1 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
					// A null shape pointer skips everything but the index increment. S4 does not
					// advance, so records are used only by non-null shapes.
					if (c.S1 == 0u)
{
						c.A0 = c.S6;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
					}
					else
					{
						c.A0 = c.S6;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
						c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
						spName = c.SP;
						// shapename fills the buffer at SP+32. Bytes 32 to 35 are later read as
						// the first four name bytes.
						c.A2 = c.SP + 32u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, spName);
						c.RA = 2148246024u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						shapename(c, m);
						shapeIndexCheck = c.S0;
						// Picks the value for the stack arguments at SP+20 and SP+24. It is S5
						// only when the index is 12 or more, the low two bits of the shape's first
						// byte are not 1, and the first name byte is not 35. Every other path
						// falls through and forces -1. Example: with the flag set, shape 14 with
						// first byte 0x02 and name byte 65 gives -3, while shape 3 gives -1.
						c.V0 = (uint)((int)c.S0 < 12 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)12), c.V0, shapeIndexCheck);
						if (c.V0 != 0u)
{
							c.A3 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
						}
						else
						{
							c.A3 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
							c.V0 = b.ReadU8(c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
							c.V1 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
							flagsByte = c.V0;
							c.V0 = c.V0 & 3u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, flagsByte);
							if (c.V0 == c.V1)
{
								c.V0 = 35u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							}
							else
							{
								c.V0 = 35u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
								c.V1 = b.ReadU8(c.SP + 32u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
								if (c.V1 != c.V0)
{
									c.A0 = 0u;
if (!Pgxp.CpuTracking) { goto L0; }
									PgxpCpu.Move(4, 0, c.A0);
									goto L0;
								}
								c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
							}
						}
						c.A3 = uint.MaxValue;
if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
						c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
						L0: ;
						// Sets up the load call. A0 is 0 and A1 is the shape pointer. A2 is the
						// third argument ORed with S7 and 2, and A3 is the fourth argument. On the
						// stack, SP+16 holds the fifth argument, SP+20 and SP+24 hold the chosen
						// value, and SP+28 holds the current record.
						c.T1 = b.ReadU32(c.SP + 96u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 96u, c.T1);
						c.A1 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
						b.WriteU32(c.SP + 20u, c.A3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 20u, c.A3);
						b.WriteU32(c.SP + 24u, c.A3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 24u, c.A3);
						c.A3 = c.FP;
if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
						b.WriteU32(c.SP + 28u, c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 28u, c.S4);
						t1Flags = c.T1;
						s7Flags = c.S7;
						c.A2 = t1Flags | s7Flags;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 9, 23, c.A2, t1Flags, s7Flags);
						c.T1 = b.ReadU32(c.SP + 104u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 104u, c.T1);
						a2Flags = c.A2;
						c.A2 = c.A2 | 2u;
if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)2, c.A2, a2Flags);
						b.WriteU32(c.SP + 16u, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16u, c.T1);
						c.RA = 2148246124u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
						c.V1 = b.ReadU8(c.SP + 32u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
						c.V0 = 33u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						// Names starting with byte 33 add a pair-table entry at S2. Its bytes 0
						// and 1 are the second and third name bytes. Its +2 halfword holds the
						// result of func_800EBA5C on the name from its fourth byte onward (SP+35),
						// and its +6 halfword holds the shape index.
						if (c.V1 != c.V0)
{
							c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						}
						else
						{
							c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
							spNameTail = c.SP;
							c.A0 = c.SP + 35u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)35), c.A0, spNameTail);
							c.V0 = b.ReadU32(c.GP + 6308u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6308u, c.V0);
							c.V1 = b.ReadU8(c.SP + 33u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
							s2First = c.S2;
							v0First = c.V0;
							c.V0 = s2First + v0First;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, s2First, v0First);
							b.WriteU8(c.V0, (byte)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
							c.V0 = b.ReadU32(c.GP + 6308u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6308u, c.V0);
							c.V1 = b.ReadU8(c.SP + 34u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
							s2Second = c.S2;
							v0Second = c.V0;
							c.V0 = s2Second + v0Second;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, s2Second, v0Second);
							b.WriteU8(c.V0 + 1u, (byte)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1u, c.V1);
							c.RA = 2148246180u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							func_800EBA5C(c, m);
							c.A0 = b.ReadU32(c.GP + 6308u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 6308u, c.A0);
							s2Entry = c.S2;
							a0Entry = c.A0;
							c.V1 = s2Entry + a0Entry;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 4, c.V1, s2Entry, a0Entry);
							b.WriteU16(c.V1 + 2u, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2u, c.V0);
							// A zero result makes the entry's +4 field its own shape index. A
							// nonzero result looks for an entry with the same two bytes and a zero
							// result, and copies that entry's +4 field. Example: shape 4 gives
							// result 0, so +4 = 4. A later shape 7 with the same bytes and result
							// 3 also gets +4 = 4.
							if (c.V0 == 0u)
{
								b.WriteU16(c.V1 + 6u, (ushort)c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V1 + 6u, c.S0);
							}
							else
							{
								b.WriteU16(c.V1 + 6u, (ushort)c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V1 + 6u, c.S0);
								c.A1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
								c.T0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
								c.A3 = b.ReadU8(c.SP + 33u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
								c.A2 = b.ReadU8(c.SP + 34u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
								// Scans all 128 entries from the table start, not just the filled
								// ones. The entry being built cannot match itself, because its +2
								// field was just set to a nonzero value.
								while (true)
								{
									RecompOne.Runtime.Interrupts.Poll(c, m);
									c.V1 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
									c.V0 = b.ReadU8(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
									if (c.V0 == c.A3)
{
										c.V0 = b.ReadU8(c.V1 + 1u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
										if (c.V0 == c.A2)
{
											c.V0 = (uint)(short)(b.ReadU16(c.V1 + 2u));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 2u, c.V0);
											if (c.V0 == 0u)
{
												s2Match = c.S2;
												t0Match = c.T0;
												c.V0 = s2Match + t0Match;
if (!Pgxp.CpuTracking) { goto L1; }
												PgxpCpu.Add(2, 18, 8, c.V0, s2Match, t0Match);
												goto L1;
											}
											s2Found = c.S2;
											t0Found = c.T0;
											c.V0 = s2Found + t0Found;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 8, c.V0, s2Found, t0Found);
										}
									}
									a1Prev = c.A1;
									c.A1 = c.A1 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, a1Prev);
									a1Count = c.A1;
									c.V0 = (uint)((int)c.A1 < 128 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)128), c.V0, a1Count);
									// When no entry matches within 128, the +4 field is left
									// unwritten. S2 still advances by 8 through the jump to L3.
									if (c.V0 == 0u)
{
										break;
									}
									a0Step = c.A0;
									c.A0 = c.A0 + 8u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)8), c.A0, a0Step);
								}
								a0Last = c.A0;
								c.A0 = c.A0 + 8u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)8), c.A0, a0Last);
								s2Skip = c.S2;
								c.S2 = c.S2 + 8u;
								if (!Pgxp.CpuTracking) { goto L3; }
								PgxpCpu.Addi(18, 18, unchecked((short)8), c.S2, s2Skip);
								goto L3;
								// V0 holds the new entry and A0 the match, so the match's +4 is
								// copied into the new entry.
								L1: ;
								c.V1 = b.ReadU16(c.A0 + 4u);
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 4u, c.V1);
								b.WriteU16(c.V0 + 4u, (ushort)c.V1);
								if (!Pgxp.CpuTracking) { goto L2; }
								PgxpCpu.Sh(3, c.V0 + 4u, c.V1);
								goto L2;
							}
							b.WriteU16(c.V1 + 4u, (ushort)c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V1 + 4u, c.S0);
							L2: ;
							s2Next = c.S2;
							c.S2 = c.S2 + 8u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)8), c.S2, s2Next);
							L3: ;
							c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						}
						// The range table is touched only when the flag is still nonzero and the
						// first name byte is 90.
						c.V0 = (uint)(short)(b.ReadU16(c.V0 + 17772u));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 17772u, c.V0);
						if (c.V0 == 0u)
{
							c.V0 = 90u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						}
						else
						{
							c.V0 = 90u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							c.V1 = b.ReadU8(c.SP + 32u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
							if (c.V1 == c.V0)
{
								c.V0 = b.ReadU8(c.SP + 35u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
								c.A0 = b.ReadU8(c.SP + 34u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
								c.V1 = b.ReadU8(c.SP + 33u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
								// The fourth and third name bytes are kept as halfwords at SP+42
								// and SP+40 for the slot search at L5.
								b.WriteU16(c.SP + 42u, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
								c.V0 = 82u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
								if (c.V1 != c.V0)
{
									b.WriteU16(c.SP + 40u, (ushort)c.A0);
if (!Pgxp.CpuTracking) { goto L5; }
									PgxpCpu.Sh(4, c.SP + 40u, c.A0);
									goto L5;
								}
								b.WriteU16(c.SP + 40u, (ushort)c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 40u, c.A0);
								// A second name byte of 82 opens slot S3, but only when the
								// shape's first byte has low bits equal to 1. With other bits,
								// control goes to L5. There the second byte 82 fails the check
								// against 90, so nothing is recorded.
								c.V0 = b.ReadU8(c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
								c.V1 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
								flagsByte2 = c.V0;
								c.V0 = c.V0 & 3u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, flagsByte2);
								if (c.V0 != c.V1)
{
									shiftBy = c.V1;
									s3Value = c.S3;
									c.V0 = s3Value << ((int)shiftBy & 31);
if (!Pgxp.CpuTracking) { goto L5; }
									PgxpCpu.Sll(2, 19, (int)shiftBy & 31, c.V0, s3Value);
									goto L5;
								}
								shiftBy2 = c.V1;
								s3Value2 = c.S3;
								c.V0 = s3Value2 << ((int)shiftBy2 & 31);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, (int)shiftBy2 & 31, c.V0, s3Value2);
								shifted = c.V0;
								s3Add = c.S3;
								c.V0 = shifted + s3Add;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, shifted, s3Add);
								c.V1 = b.ReadU32(c.GP + 6304u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6304u, c.V1);
								// The slot offset is S3*3*4. Example: S3 = 2 gives (2<<1)+2 = 6
								// and 6<<2 = 24. The slot stores the third and fourth name bytes
								// at +0 and +2, and the shape index at both +4 and +8.
								slotIndex = c.V0;
								c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, slotIndex);
								slotOffset = c.V0;
								slotTable = c.V1;
								c.V0 = slotOffset + slotTable;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, slotOffset, slotTable);
								b.WriteU16(c.V0, (ushort)c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0, c.A0);
								c.V1 = b.ReadU8(c.SP + 35u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
								s3Prev = c.S3;
								c.S3 = c.S3 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, s3Prev);
								b.WriteU32(c.V0 + 4u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 4u, c.S0);
								b.WriteU32(c.V0 + 8u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 8u, c.S0);
								b.WriteU16(c.V0 + 2u, (ushort)c.V1);
if (!Pgxp.CpuTracking) { goto L6; }
								PgxpCpu.Sh(3, c.V0 + 2u, c.V1);
								goto L6;
								// Reached when the search finds a slot. Its +8 word becomes the
								// current shape index, which extends the range that started at +4.
								L4: ;
								RecompOne.Runtime.Interrupts.Poll(c, m);
								b.WriteU32(c.V1 + 8u, c.S0);
if (!Pgxp.CpuTracking) { goto L6; }
								PgxpCpu.Sw(16, c.V1 + 8u, c.S0);
								goto L6;
								// A second name byte of 90 looks for the first of the 32 slots
								// whose +0 and +2 equal the third and fourth name bytes. Example:
								// shape 5 named 90,82,x,y opens {x,y,5,5}. A later shape 9 named
								// 90,90,x,y turns it into {x,y,5,9}. When nothing matches, nothing
								// is recorded.
								L5: ;
								c.V1 = b.ReadU8(c.SP + 33u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
								c.V0 = 90u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
								if (c.V1 != c.V0)
{
									c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
								}
								else
								{
									c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
									c.A2 = (uint)(short)(b.ReadU16(c.SP + 40u));
if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 40u, c.A2);
									c.A1 = (uint)(short)(b.ReadU16(c.SP + 42u));
if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 42u, c.A1);
									c.V1 = b.ReadU32(c.GP + 6304u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6304u, c.V1);
									while (true)
									{
										RecompOne.Runtime.Interrupts.Poll(c, m);
										c.V0 = b.ReadU16(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
										if (c.A2 == c.V0)
{
											c.V0 = b.ReadU16(c.V1 + 2u);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 2u, c.V0);
											if (c.A1 == c.V0)
{
												goto L4;
											}
										}
										a0Prev2 = c.A0;
										c.A0 = c.A0 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, a0Prev2);
										a0Count2 = c.A0;
										c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)32), c.V0, a0Count2);
										if (c.V0 == 0u)
{
											break;
										}
										v1Step2 = c.V1;
										c.V1 = c.V1 + 12u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12), c.V1, v1Step2);
									}
									v1Last2 = c.V1;
									c.V1 = c.V1 + 12u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12), c.V1, v1Last2);
								}
							}
						}
						// Every non-null shape moves S4 on to the next 16-byte record, whichever
						// table it entered.
						L6: ;
						s4Prev = c.S4;
						c.S4 = c.S4 + 16u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)16), c.S4, s4Prev);
					}
					s0Prev = c.S0;
					c.S0 = c.S0 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, s0Prev);
				}
				// Restores every saved register from the frame before popping the 88 bytes, so the
				// caller sees its S0 to S7, FP and RA unchanged.
				c.RA = b.ReadU32(c.SP + 84u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
				c.FP = b.ReadU32(c.SP + 80u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 80u, c.FP);
				c.S7 = b.ReadU32(c.SP + 76u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 76u, c.S7);
				c.S6 = b.ReadU32(c.SP + 72u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 72u, c.S6);
				c.S5 = b.ReadU32(c.SP + 68u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68u, c.S5);
				c.S4 = b.ReadU32(c.SP + 64u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64u, c.S4);
				c.S3 = b.ReadU32(c.SP + 60u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60u, c.S3);
				c.S2 = b.ReadU32(c.SP + 56u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56u, c.S2);
				c.S1 = b.ReadU32(c.SP + 52u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
				c.S0 = b.ReadU32(c.SP + 48u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
				uint spExit = c.SP;
				c.SP = c.SP + 88u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)88), c.SP, spExit);
	}
}
