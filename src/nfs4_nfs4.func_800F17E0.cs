using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

#pragma warning disable CS8981, CS0105

namespace Recompiled
{
	public static partial class nfs4_nfs4
	{
		/// <summary>
		/// The number in HookSlot and the __HookSlots index read below must match. Each routine
		/// here uses its own slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(1997)]
		public static void func_800F17E0(CpuContext c, IMemory m)
		{
			// A registered hook replaces the routine outright and the _Orig body never runs, so
			// the hook must set V0 and any memory the callers expect.
			Action<CpuContext, IMemory> b = __HookSlots[1997];
			if (b != null)
			{
				b(c, m);
				return;
			}
			
			func_800F17E0_Orig(c, m);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800F17E0_Orig(CpuContext c, IMemory m)
		{
			// pgxp inlined instrs
			var mem = (PSMemory)m;
			
			// Returns the word at offset 8 of the block in A0. shapepointer and shapename use this
			// same field as their entry count.
			c.V0 = ((PSMemory)mem).ReadU32((uint)(c.A0+8));
			//0x800F17E0: lw        $v0, 0x8($a0)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0+8), c.V0);
		}

		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(1998)]
		public static void shapepointer(CpuContext c, IMemory m)
		{
			Action<CpuContext, IMemory> b = __HookSlots[1998];
			if (b != null)
			{
				b(c, m);
				return;
			}
			
			shapepointer_Orig(c, m);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void shapepointer_Orig(CpuContext c, IMemory m)
		{
			// pgxp inlined instrs
			var mem = (PSMemory)m;
			
			// Block layout as read here: the count is at +8, and entry i sits at A0+16+8*i as a
			// name word followed by an offset word.
			c.T0 = ((PSMemory)mem).ReadU32((uint)(c.A0+8));
			//0x800F17F4: lw        $t0, 0x8($a0)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.A0+8), c.T0);
			var s = c.A1;
			// The index is scaled by the 8-byte entry size, so index 3 gives 24.
			c.T2 = (uint)((uint)c.A1 << 3);
			//0x800F17FC: sll       $t2, $a1, 
			//  3
			if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 5, 3, c.T2, s);
			var index = c.A1;
			var count = c.T0;
			// The compare is unsigned, so a negative index counts as huge and takes the
			// out-of-range path, which returns 0.
			c.At = (uint)((uint)index < (uint)count ? 1 : 0);
			//0x800F1800: sltu      $at, $a1, $t0
			if (Pgxp.CpuTracking) PgxpCpu.Sltu(1, 5, 8, c.At, index, count);
			if (c.At == 0)
			{
				var baseAddr = c.A0;
				var offset = c.T2;
				c.T2 = (uint)(baseAddr + offset);
				//0x800F1808: addu      $t2, $a0, $t2
				if (Pgxp.CpuTracking) PgxpCpu.Add(10, 4, 10, c.T2, baseAddr, offset);
			}
			else
			{
				var entryBase = c.A0;
				var entryOffset = c.T2;
				c.T2 = (uint)(entryBase + entryOffset);
				//0x800F1818: addu      $t2, $a0, $t2
				if (Pgxp.CpuTracking) PgxpCpu.Add(10, 4, 10, c.T2, entryBase, entryOffset);
				// For index 2 this reads the offset word at A0+36.
				c.V0 = ((PSMemory)mem).ReadU32((uint)(c.T2+20));
				//0x800F181C: lw        $v0, 0x14($t2)
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.T2+20), c.V0);
				var shapeBase = c.A0;
				var shapeOffset = c.V0;
				// The stored offset is relative to the block start. An offset of 64 returns A0+64.
				c.V0 = (uint)(shapeBase + shapeOffset);
				//0x800F1820: addu      $v0, $a0, $v0
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, shapeBase, shapeOffset);
				return;
			}
			
			// An out-of-range index returns 0, and callers must treat 0 as no shape.
			c.V0 = 0;
			//0x800F1828: move      $v0, $zero
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(1999)]
		public static void shapename(CpuContext c, IMemory m)
		{
			Action<CpuContext, IMemory> b = __HookSlots[1999];
			if (b != null)
			{
				b(c, m);
				return;
			}
			
			shapename_Orig(c, m);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void shapename_Orig(CpuContext c, IMemory m)
		{
			// pgxp inlined instrs
			var mem = (PSMemory)m;
			
			// Same layout as shapepointer; the name word is at +16 of each entry.
			c.T0 = ((PSMemory)mem).ReadU32((uint)(c.A0+8));
			//0x800F1830: lw        $t0, 0x8($a0)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.A0+8), c.T0);
			var s = c.A1;
			c.T2 = (uint)((uint)c.A1 << 3);
			//0x800F1838: sll       $t2, $a1, 
			//  3
			if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 5, 3, c.T2, s);
			var index = c.A1;
			var count = c.T0;
			c.At = (uint)((uint)index < (uint)count ? 1 : 0);
			//0x800F183C: sltu      $at, $a1, $t0
			if (Pgxp.CpuTracking) PgxpCpu.Sltu(1, 5, 8, c.At, index, count);
			if (c.At == 0)
			{
				var baseAddr = c.A0;
				var offset = c.T2;
				c.T2 = (uint)(baseAddr + offset);
				//0x800F1844: addu      $t2, $a0, $t2
				if (Pgxp.CpuTracking) PgxpCpu.Add(10, 4, 10, c.T2, baseAddr, offset);
			}
			else
			{
				var entryBase = c.A0;
				var entryOffset = c.T2;
				c.T2 = (uint)(entryBase + entryOffset);
				//0x800F1854: addu      $t2, $a0, $t2
				if (Pgxp.CpuTracking) PgxpCpu.Add(10, 4, 10, c.T2, entryBase, entryOffset);
				// The swr at A2 and the swl at A2+3 together store exactly bytes A2..A2+3 whatever
				// A2's alignment. The buffer needs four bytes of room and no alignment, and no
				// terminator is added.
				c.V0 = ((PSMemory)mem).ReadU32((uint)(c.T2+16));
				//0x800F1858: lw        $v0, 0x10($t2)
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.T2+16), c.V0);
				((PSMemory)mem).WriteWordRight((uint)c.A2, (uint)c.V0);
				//0x800F1860: swr       $v0, 0x0($a2)
				// Writing to right word, invalidate PGXP compilation + last cop2 load
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
				((PSMemory)mem).WriteWordLeft((uint)(c.A2+3), (uint)c.V0);
				//0x800F1864: swl       $v0, 0x3($a2)
				// Writing to left word, invalidate PGXP compilation + last cop2 load
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2+3), c.V0);
				// Returns 0 whether or not the index was in range, so only the buffer tells the
				// caller anything.
				c.V0 = 0;
				//0x800F1880: move      $v0, $zero
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				return;
			}
			
			// For an out-of-range index the four buffer bytes are set to zero.
			c.V0 = 0;
			//0x800F186C: move      $v0, $zero
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			((PSMemory)mem).WriteWordRight((uint)c.A2, (uint)c.V0);
			//0x800F1874: swr       $v0, 0x0($a2)
			// Writing to right word, invalidate PGXP compilation + last cop2 load
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
			((PSMemory)mem).WriteWordLeft((uint)(c.A2+3), (uint)c.V0);
			//0x800F1878: swl       $v0, 0x3($a2)
			// Writing to left word, invalidate PGXP compilation + last cop2 load
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2+3), c.V0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(2000)]
		public static void queueadd(CpuContext c, IMemory m)
		{
			Action<CpuContext, IMemory> b = __HookSlots[2000];
			if (b != null)
			{
				b(c, m);
				return;
			}
			
			queueadd_Orig(c, m);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void queueadd_Orig(CpuContext c, IMemory m)
		{
			// pgxp inlined instrs
			var mem = (PSMemory)m;
			
			// The old SR is saved and restored at the end instead of simply re-enabling, so a
			// caller that already had interrupts off keeps them off.
			c.V1 = c.SR;
			//0x800F1888: mfc0      $v1, $12
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			// The mask clears SR bits 0 and 10; bit 0 is the interrupt enable, so no interrupt
			// runs while the links are half updated.
			c.At = 4294966270;
			if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
			var status = c.V1;
			var mask = c.At;
			c.T0 = (uint)(status & mask);
			//0x800F1890: and       $t0, $v1, $at
			if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 1, c.T0, status, mask);
			c.SR = c.T0;
			//0x800F1894: mtc0      $t0, $12
			c.V0 = ((PSMemory)mem).ReadU32((uint)(c.A0+0));
			//0x800F1898: lw        $v0, 0x0($a0)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0+0), c.V0);
			// Queue header: head at +0, tail at +4; nodes link through their own +4 word. Only the
			// head is tested for empty, so a stale tail left by queuefetch does no harm.
			if (c.V0 == 0)
			{
				((PSMemory)mem).WriteU32((uint)(c.A0+0), (uint)c.A1);
				//0x800F18A0: sw        $a1, 0x0($a0)
				if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.A0+0), c.A1);
			}
			else
			{
				// In a non-empty queue, the old tail's link is pointed at the new node.
				c.V0 = ((PSMemory)mem).ReadU32((uint)(c.A0+4));
				//0x800F18B8: lw        $v0, 0x4($a0)
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0+4), c.V0);
				((PSMemory)mem).WriteU32((uint)(c.V0+4), (uint)c.A1);
				//0x800F18C0: sw        $a1, 0x4($v0)
				if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.V0+4), c.A1);
			}
			((PSMemory)mem).WriteU32((uint)(c.A0+4), (uint)c.A1);
			//0x800F18B4: sw        $a1, 0x4($a0)
			if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.A0+4), c.A1);
			((PSMemory)mem).WriteU32((uint)(c.A1+4), (uint)(uint)0);
			//0x800F18C4: sw        $zero, 0x4($a1)
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.A1+4), (uint)0);
			// The new node now ends the list with link 0. A node already in the queue must not be
			// added again, because its link is overwritten and the nodes behind it are lost.
			c.SR = c.V1;
			//0x800F18C8: mtc0      $v1, $12
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(2001)]
		public static void queuefetch(CpuContext c, IMemory m)
		{
			Action<CpuContext, IMemory> b = __HookSlots[2001];
			if (b != null)
			{
				b(c, m);
				return;
			}
			
			queuefetch_Orig(c, m);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void queuefetch_Orig(CpuContext c, IMemory m)
		{
			// pgxp inlined instrs
			var mem = (PSMemory)m;
			
			// The old SR is kept in A1 so the caller's interrupt state comes back unchanged.
			c.A1 = c.SR;
			//0x800F18D0: mfc0      $a1, $12
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
			c.At = 4294966270;
			if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
			var status = c.A1;
			var mask = c.At;
			c.T0 = (uint)(status & mask);
			//0x800F18D8: and       $t0, $a1, $at
			if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 1, c.T0, status, mask);
			c.SR = c.T0;
			//0x800F18DC: mtc0      $t0, $12
			c.V0 = ((PSMemory)mem).ReadU32((uint)(c.A0+0));
			//0x800F18E0: lw        $v0, 0x0($a0)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0+0), c.V0);
			// An empty queue returns 0 and leaves the header untouched.
			if (c.V0 == 0)
			{
				c.V1 = (uint)(uint)0;
				//0x800F18E8: move      $v1, $zero
				if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
			}
			else
			{
				c.V1 = (uint)(uint)0;
				//0x800F1900: move      $v1, $zero
				if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
				c.V1 = (uint)c.V0;
				//0x800F1904: move      $v1, $v0
				if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
				// The head advances to the removed node's link. Taking the last node sets the head
				// to 0 and leaves the tail naming that node until queueadd overwrites it.
				c.V0 = ((PSMemory)mem).ReadU32((uint)(c.V1+4));
				//0x800F1908: lw        $v0, 0x4($v1)
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1+4), c.V0);
				((PSMemory)mem).WriteU32((uint)(c.A0+0), (uint)c.V0);
				//0x800F1910: sw        $v0, 0x0($a0)
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0+0), c.V0);
			}
			// The fetched node waits in V1 and is moved to V0 only after SR is restored.
			c.SR = c.A1;
			//0x800F1918: mtc0      $a1, $12
			
			c.V0 = c.V1;
			//0x800F191C: move      $v0, $v1
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(2002)]
		public static void newrequestid(CpuContext c, IMemory m)
		{
			Action<CpuContext, IMemory> b = __HookSlots[2002];
			if (b != null)
			{
				b(c, m);
				return;
			}
			
			newrequestid_Orig(c, m);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void newrequestid_Orig(CpuContext c, IMemory m)
		{
			// pgxp inlined instrs
			var mem = (PSMemory)m;
			
			// The counter at GP+6532 steps by 256, which leaves its low byte free for the caller's
			// byte.
			c.V0 = ((PSMemory)mem).ReadU32((uint)(c.GP+6532));
			//0x800F1924: lw        $v0, 0x1984($gp)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.GP+6532), c.V0);
			var s = c.V0;
			c.V0 = (uint)(c.V0 + 256);
			//0x800F1928: addiu     $v0, $v0, 0x100
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(256)), c.V0, s);
			((PSMemory)mem).WriteU32((uint)(c.GP+6532), (uint)c.V0);
			//0x800F192C: sw        $v0, 0x1984($gp)
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.GP+6532), c.V0);
			// A wrap to 0 (from 0xFFFFFF00) is reset to 256, so an issued id never has zero upper
			// bits.
			if (c.V0 != 0)
			{
				c.V0 = (uint)256;
				//0x800F1934: li        $v0, 256
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			}
			else
			{
				c.V0 = (uint)256;
				//0x800F1934: li        $v0, 256
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				((PSMemory)mem).WriteU32((uint)(c.GP+6532), (uint)c.V0);
				//0x800F193C: sw        $v0, 0x1984($gp)
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.GP+6532), c.V0);
			}
			// Only the byte at A0 is kept, and it becomes the low byte of the id. With byte 5 and
			// counter 0x300 the word stored is 0x305.
			c.V0 = ((PSMemory)mem).ReadU8((uint)c.A0);
			//0x800F193C: lbu       $v0, 0x0($a0)
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			
			// The counter is read back from memory rather than reused from V0.
			c.V1 = ((PSMemory)mem).ReadU32((uint)(c.GP+6532));
			//0x800F1940: lw        $v1, 0x1984($gp)
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP+6532), c.V1);
			var lowByte = c.V0;
			var requestId = c.V1;
			c.V0 = (uint)(lowByte | requestId);
			//0x800F1944: or        $v0, $v0, $v1
			if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lowByte, requestId);
			((PSMemory)mem).WriteU32((uint)c.A0, (uint)c.V0);
			//0x800F1948: sw        $v0, 0x0($a0)
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.A0, c.V0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(2003)]
		public static void locaterequest(CpuContext c, IMemory m)
		{
			Action<CpuContext, IMemory> b = __HookSlots[2003];
			if (b != null)
			{
				b(c, m);
				return;
			}
			
			locaterequest_Orig(c, m);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void locaterequest_Orig(CpuContext c, IMemory m)
		{
			// pgxp inlined instrs
			var mem = (PSMemory)m;
			
			var s = c.A0;
			// The compare is signed, so ids below 256 (negatives included) have no counter part
			// and return 0.
			c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
			//0x800F1950: slti      $v0, $a0, 0x100
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)(256)), c.V0, s);
			if (c.V0 != 0)
			{
				var lowId = c.A0;
				c.V1 = (uint)(c.A0 & (int)255);
				//0x800F1958: andi      $v1, $a0, 0xFF
				if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, unchecked((ushort)(255)), c.V1, lowId);
			}
			else
			{
				var fullId = c.A0;
				// The low byte of the id selects the table slot.
				c.V1 = (uint)(c.A0 & (int)255);
				//0x800F1964: andi      $v1, $a0, 0xFF
				if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, unchecked((ushort)(255)), c.V1, fullId);
				c.V0 = ((PSMemory)mem).ReadU32((uint)(c.GP+6496));
				//0x800F1968: lw        $v0, 0x1960($gp)
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.GP+6496), c.V0);
				var slot = c.V1;
				var slotCount = c.V0;
				// Signed compare against the slot count at GP+6496.
				c.V0 = (uint)((int)slot < (int)slotCount ? 1 : 0);
				//0x800F196C: slt       $v0, $v1, $v0
				if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, slot, slotCount);
				if (c.V0 != 0)
				{
					var slotIndex = c.V1;
					c.V0 = (uint)(c.V1 << 1);
					//0x800F1978: sll       $v0, $v1, 
					//  1
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, slotIndex);
					var doubled = c.V0;
					var single = c.V1;
					// This chain computes 3x, then 12x, then 11x, then 44x, so entries are 44
					// bytes. Slot 3 lands at offset 132.
					c.V0 = (uint)(doubled + single);
					//0x800F197C: addu      $v0, $v0, $v1
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubled, single);
					var tripled = c.V0;
					c.V0 = (uint)(c.V0 << 2);
					//0x800F1980: sll       $v0, $v0, 
					//  2
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tripled);
					var twelvefold = c.V0;
					var subtrahend = c.V1;
					c.V0 = (uint)(twelvefold - subtrahend);
					//0x800F1984: subu      $v0, $v0, $v1
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, twelvefold, subtrahend);
					c.V1 = ((PSMemory)mem).ReadU32((uint)(c.GP+6500));
					//0x800F1994: lw        $v1, 0x1964($gp)
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP+6500), c.V1);
					var elevenfold = c.V0;
					c.V0 = (uint)(c.V0 << 2);
					//0x800F1998: sll       $v0, $v0, 
					//  2
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, elevenfold);
					var tableBase = c.V1;
					var tableOffset = c.V0;
					// The table base pointer is at GP+6500.
					c.A1 = (uint)(tableBase + tableOffset);
					//0x800F199C: addu      $a1, $v1, $v0
					if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, tableBase, tableOffset);
					c.V1 = ((PSMemory)mem).ReadU32((uint)c.A1);
					//0x800F19A0: lw        $v1, 0x0($a1)
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.A1, c.V1);
					// The entry's first word must equal the whole id, so a matching slot with
					// different upper bits returns 0.
					if (c.V1 != c.A0)
					{
						c.V0 = (uint)(uint)0;
						//0x800F19A8: move      $v0, $zero
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
					}
					else
					{
						c.V0 = (uint)(uint)0;
						//0x800F19BC: move      $v0, $zero
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
						// A match returns the entry's address.
						c.V0 = (uint)c.A1;
						//0x800F19C0: move      $v0, $a1
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
					}
					return;
				}
				
				var outOfRangeIndex = c.V1;
				c.V0 = (uint)(c.V1 << 1);
				//0x800F1974: sll       $v0, $v1, 
				//  1
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, outOfRangeIndex);
			}
			
			// Both the low-id path and the slot-out-of-range path return 0.
			c.V0 = (uint)(uint)0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(2004)]
		public static void cancelrequest(CpuContext c, IMemory m)
		{
			Action<CpuContext, IMemory> b = __HookSlots[2004];
			if (b != null)
			{
				b(c, m);
				return;
			}
			
			cancelrequest_Orig(c, m);
		}

	}
}

#pragma warning restore CS8981, CS0105
