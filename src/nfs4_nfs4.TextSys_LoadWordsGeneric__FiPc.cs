/*
 * Loads a table of 12-byte records into guest memory and reads fields from it. This is translated
 * guest code that works on the registers of a CpuContext and on a PSMemory. The word at GP+3840 is
 * the shared state. The generic loader hands any pointer already stored there to purgememadr,
 * formats a string with sprintf in a stack buffer, passes that string to func_800E63D4 and stores
 * the result at GP+3840. The two other loaders only supply a preset string in A1 and forward A0 to
 * the generic loader. The readers index the block by A0 and so rely on a load having stored a
 * pointer first, while the unloader clears the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Public entry point. If slot 1252 of __HookSlots holds a hook, that hook runs in place of
        /// the whole routine and the _Orig body is skipped; otherwise the translated body runs with
        /// the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot((ushort)(1252))]
        public static void TextSys_LoadWordsGeneric__FiPc(CpuContext c, IMemory mem) { var hook = __HookSlots[(int)(1252)]; if (hook != null) { hook(c, mem); return; } TextSys_LoadWordsGeneric__FiPc_Orig(c, mem); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TextSys_LoadWordsGeneric__FiPc_Orig(CpuContext c, IMemory mem) {var m=(PSMemory)mem;
            uint _gen;
            // The frame is 288 bytes: bytes 16 to 271 form the sprintf buffer, and S0, S1 and RA
            // are saved at 272, 276 and 280 so the shared epilogue can restore them on either
            // path.
            c.SP -= 288; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -288, c.SP, (uint)(c.SP+288));
            m.WriteU32(c.SP + 272, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 272), c.S0);
            // S0 keeps the index from A0 and S1 the string argument from A1, because the argument
            // registers are overwritten by the calls below.
            c.S0 = (uint)(int)(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            m.WriteU32(c.SP + 276, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 276), c.S1);
            c.S1 = (uint)(int)(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // This is a signed compare against 7, so an index of 7 or more skips straight to the
            // epilogue and leaves the word at GP+3840 untouched, and any negative index also
            // counts as below 7.
            uint _before_slti_3624 = c.S0; c.V0 = (uint)((int)(uint)((int)c.S0 < (int)7 ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)7, (uint)c.V0, _before_slti_3624);
            if (c.V0 == 0u) {
                // RA is saved in each branch so that the common epilogue can reload it from SP+280
                // whichever path ran.
                m.WriteU32(c.SP + 280, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 280), c.RA);
            } else {
                m.WriteU32(c.SP + 280, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 280), c.RA);
                // Any pointer already held at GP+3840 is passed to purgememadr before a new one is
                // stored; a zero pointer skips the call.
                c.A0 = m.ReadU32(c.GP + 3840); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.GP + 3840), c.A0);
                if (c.A0 != 0u) {
                    // RA is set to the guest return address that a call from this point leaves, as
                    // every call in this file does before invoking its callee.
                    c.RA = 2148245080; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148245080);
                    purgememadr(c, mem);
                    //  purgememadr()
                }
            // A0 is the destination buffer at SP+16; its 256 bytes end exactly where the saved S0
            // begins.
            _gen = c.SP; c.A0 = (uint)(int)(_gen + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, (uint)c.A0, _gen);
                //  A0 = r29 + 16
                c.A1 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 2148794368);
                // A1 becomes 0x80140000 minus 6336, the constant address that sprintf receives as
                // its format.
                _gen = c.A1; c.A1 = c.A1 -6336; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-6336, (uint)c.A1, _gen);
                //  A1 -= 6336 /* 0x18c0 */
                c.V1 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2148663296);
                // V1 is the base of a table of 32-bit words indexed by S0 scaled by 4; for
                // example, index 3 reads the word 12 bytes past the base, and that word becomes
                // the last sprintf argument in A3.
                _gen = c.V1; c.V1 = c.V1 -3080; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3080, (uint)c.V1, _gen);
                //  V1 -= 3080 /* 0xc08 */
                _gen = c.S0; c.V0 = (uint)(int)(_gen << 2 & 0xFFFFFFFF); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, (uint)c.V0, _gen);
                //  V0 = (S0 << 2)
                _gen = c.V0; c.V0 = _gen + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)c.V0, _gen, c.V1);
                //  V0 += V1
                c.A3 = m.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V0), c.A3);
                //  A3 = MEM[V0 + 0]
                c.A2 = (uint)(int)(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                //  A2 = S1
                c.RA = 2148245120; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148245120);
                // sprintf receives the buffer, the format, the caller's string in A2 and the table
                // word in A3.
                sprintf(c, mem);
                //  sprintf()
            _gen = c.SP; c.A0 = (uint)(int)(_gen + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, (uint)c.A0, _gen);
                //  A0 = r29 + 16
                c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                //  A1 = r0
                c.RA = 2148245132; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148245132);
                // func_800E63D4 gets the formatted string and zero. Whatever it returns in V0 is
                // stored at GP+3840, so a zero result leaves the pointer clear and a later unload
                // skips purgememadr.
                func_800E63D4(c, mem);
                //  func_800E63D4()
                m.WriteU32(c.GP + 3840, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.GP + 3840), c.V0);
            }
            // Shared epilogue for both paths: it restores RA, S1 and S0 from the frame and then
            // releases the 288 bytes.
            c.RA = m.ReadU32(c.SP + 280); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 280), c.RA);
            c.S1 = m.ReadU32(c.SP + 276); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 276), c.S1);
            //  S1 = MEM[r29 + 276]
            c.S0 = m.ReadU32(c.SP + 272); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 272), c.S0);
            //  S0 = MEM[r29 + 272]
        _gen = c.SP; c.SP = c.SP + 288; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)288, (uint)c.SP, _gen);
        }
        /// <summary>
        /// Hook check for slot 1253, following the same replace-or-run pattern as the other entry
        /// points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot((ushort)(1253))]
        public static void TextSys_LoadInGame__Fi(CpuContext c, IMemory mem) { var hook = __HookSlots[(int)(1253)]; if (hook != null) { hook(c, mem); return; } TextSys_LoadInGame__Fi_Orig(c, mem); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TextSys_LoadInGame__Fi_Orig(CpuContext c, IMemory mem) {var m=(PSMemory)mem;
            uint _gen;
            // The frame is 104 bytes: an 80-byte buffer at SP+16, with S0 and RA saved at 96 and
            // 100.
            c.SP -= 104; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, c.SP, (uint)(c.SP+104));
            m.WriteU32(c.SP + 96, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 96), c.S0);
            // S0 holds the caller's index across sprintf so that it can be forwarded unchanged as
            // A0 to the generic loader.
            c.S0 = (uint)(int)(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        _gen = c.SP; c.A0 = (uint)(int)(_gen + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, (uint)c.A0, _gen);
            //  A0 = r29 + 16
            c.A1 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 2148794368);
            // A1 is the same format address that the generic loader uses, 0x80140000 minus 6336.
            _gen = c.A1; c.A1 = c.A1 -6336; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-6336, (uint)c.A1, _gen);
            //  A1 -= 6336 /* 0x18c0 */
            c.V0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760);
            c.A3 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, 2148794368);
            // A2 is a word loaded from a fixed global at 0x80110000 plus 30600.
            c.A2 = m.ReadU32(c.V0 + 30600); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V0 + 30600), c.A2);
            //  A2 = MEM[V0 + 30600]
            m.WriteU32(c.SP + 100, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 100), c.RA);
            // Unlike A2, A3 is passed as an address rather than a loaded word: it points 8 bytes
            // past the format address.
            _gen = c.A3; c.A3 = c.A3 -6328; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-6328, (uint)c.A3, _gen);
            //  A3 -= 6328 /* 0x18b8 */
            c.RA = 2148245204; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148245204);
            // sprintf fills this frame's 80-byte buffer, and that buffer then becomes the string
            // argument that the generic loader formats into its own 256-byte buffer.
            sprintf(c, mem);
            //  sprintf()
            c.A0 = (uint)(int)(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        _gen = c.SP; c.A1 = (uint)(int)(_gen + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, (uint)c.A1, _gen);
            //  A1 = r29 + 16
            c.RA = 2148245216; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148245216);
            // A0 is the original index and A1 this frame's buffer. The buffer stays valid because
            // the frame is released only after the generic loader returns.
            TextSys_LoadWordsGeneric__FiPc(c, mem);
            c.RA = m.ReadU32(c.SP + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 100), c.RA);
            c.S0 = m.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 96), c.S0);
            //  S0 = MEM[r29 + 96]
        _gen = c.SP; c.SP = c.SP + 104; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, (uint)c.SP, _gen);
        }
        /// <summary>
        /// Hook check for slot 1254.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot((ushort)(1254))]
        public static void TextSys_LoadWords__Fi(CpuContext c, IMemory mem) { var hook = __HookSlots[(int)(1254)]; if (hook != null) { hook(c, mem); return; } TextSys_LoadWords__Fi_Orig(c, mem); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TextSys_LoadWords__Fi_Orig(CpuContext c, IMemory mem) {var m=(PSMemory)mem;
            uint _gen;
            c.V0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760);
            // A1 is a word read from the fixed global at 0x80110000 plus 30632, and A0 passes
            // through exactly as the caller gave it.
            c.A1 = m.ReadU32(c.V0 + 30632); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.V0 + 30632), c.A1);
            //  A1 = MEM[V0 + 30632]
            c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, (uint)(c.SP+24));
            // Only RA needs saving because no saved register is used, so the 24-byte frame holds
            // just RA at SP+16.
            m.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
            c.RA = 2148245256; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148245256);
            TextSys_LoadWordsGeneric__FiPc(c, mem);
            c.RA = m.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
        _gen = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, (uint)c.SP, _gen);
        }
        /// <summary>
        /// Hook check for slot 1255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot((ushort)(1255))]
        public static void TextSys_Word__Fi(CpuContext c, IMemory mem) { var hook = __HookSlots[(int)(1255)]; if (hook != null) { hook(c, mem); return; } TextSys_Word__Fi_Orig(c, mem); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TextSys_Word__Fi_Orig(CpuContext c, IMemory mem) {var m=(PSMemory)mem;
            uint _gen;
            // The index is scaled in two steps: A0*2 + A0 gives 3*A0, and the shift by 2 turns
            // that into 12*A0. For example, A0 = 5 puts the record 60 bytes into the block.
            _gen = c.A0; c.V0 = (uint)(int)(_gen << 1 & 0xFFFFFFFF); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, (uint)c.V0, _gen);
            //  V0 = (A0 << 1)
            _gen = c.V0; c.V0 = _gen + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, (uint)c.V0, _gen, c.A0);
            //  V0 += A0
            c.V1 = m.ReadU32(c.GP + 3840); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 3840), c.V1);
            _gen = c.V0; c.V0 = (uint)(int)(_gen << 2 & 0xFFFFFFFF); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, (uint)c.V0, _gen);
            //  V0 = (V0 << 2)
            _gen = c.V0; c.V0 = c.V1 + _gen; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, (uint)c.V0, c.V1, _gen);
            //  V0 += V1
            c.V0 = m.ReadU32(c.V0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 8), c.V0);
            //  V0 = MEM[V0 + 8]
            _gen = c.V0; c.V0 = c.V1 + _gen; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, (uint)c.V0, c.V1, _gen);
            //  V0 += V1
        }
        /// <summary>
        /// Hook check for slot 1256.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot((ushort)(1256))]
        public static void TextSys_WordFlags__Fi(CpuContext c, IMemory mem) { var hook = __HookSlots[(int)(1256)]; if (hook != null) { hook(c, mem); return; } TextSys_WordFlags__Fi_Orig(c, mem); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TextSys_WordFlags__Fi_Orig(CpuContext c, IMemory mem) {var m=(PSMemory)mem;
            uint _gen;
            // Uses the same 12-byte record addressing as TextSys_Word, except that the record
            // address is built in V1 rather than V0.
            _gen = c.A0; c.V0 = (uint)(int)(_gen << 1 & 0xFFFFFFFF); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, (uint)c.V0, _gen);
            //  V0 = (A0 << 1)
            _gen = c.V0; c.V0 = _gen + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, (uint)c.V0, _gen, c.A0);
            //  V0 += A0
            c.V1 = m.ReadU32(c.GP + 3840); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 3840), c.V1);
            _gen = c.V0; c.V0 = (uint)(int)(_gen << 2 & 0xFFFFFFFF); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, (uint)c.V0, _gen);
            //  V0 = (V0 << 2)
            _gen = c.V1; c.V1 = _gen + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (uint)c.V1, _gen, c.V0);
            //  V1 += V0
            c.V0 = m.ReadU8(c.V1 + 3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            //  V0 = MEM[V1 + 3]  (u8)
        }
        /// <summary>
        /// Hook check for slot 1257.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot((ushort)(1257))]
        public static void func_800B9F58(CpuContext c, IMemory mem) { var hook = __HookSlots[(int)(1257)]; if (hook != null) { hook(c, mem); return; } func_800B9F58_Orig(c, mem); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B9F58_Orig(CpuContext c, IMemory mem) {var m=(PSMemory)mem;
            uint _gen;
            _gen = c.A0; c.V0 = (uint)(int)(_gen << 1 & 0xFFFFFFFF); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, (uint)c.V0, _gen);
            //  V0 = (A0 << 1)
            _gen = c.V0; c.V0 = _gen + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, (uint)c.V0, _gen, c.A0);
            //  V0 += A0
            c.V1 = m.ReadU32(c.GP + 3840); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 3840), c.V1);
            _gen = c.V0; c.V0 = (uint)(int)(_gen << 2 & 0xFFFFFFFF); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, (uint)c.V0, _gen);
            //  V0 = (V0 << 2)
            _gen = c.V1; c.V1 = _gen + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (uint)c.V1, _gen, c.V0);
            //  V1 += V0
            c.V0 = (uint)Convert.ToInt32((short)m.ReadU16(c.V1 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V1 + 4), c.V0);
            //  V0 = MEM[V1 + 4]  (i16)
        }
        /// <summary>
        /// Hook check for slot 1258.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot((ushort)(1258))]
        public static void func_800B9F78(CpuContext c, IMemory mem) { var hook = __HookSlots[(int)(1258)]; if (hook != null) { hook(c, mem); return; } func_800B9F78_Orig(c, mem); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B9F78_Orig(CpuContext c, IMemory mem) {var m=(PSMemory)mem;
            uint _gen;
            _gen = c.A0; c.V0 = (uint)(int)(_gen << 1 & 0xFFFFFFFF); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, (uint)c.V0, _gen);
            //  V0 = (A0 << 1)
            _gen = c.V0; c.V0 = _gen + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, (uint)c.V0, _gen, c.A0);
            //  V0 += A0
            c.V1 = m.ReadU32(c.GP + 3840); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 3840), c.V1);
            _gen = c.V0; c.V0 = (uint)(int)(_gen << 2 & 0xFFFFFFFF); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, (uint)c.V0, _gen);
            //  V0 = (V0 << 2)
            _gen = c.V1; c.V1 = _gen + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (uint)c.V1, _gen, c.V0);
            //  V1 += V0
            c.V0 = (uint)Convert.ToInt32((short)m.ReadU16(c.V1 + 6)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V1 + 6), c.V0);
            //  V0 = MEM[V1 + 6]  (i16)
        }
        /// <summary>
        /// Hook check for slot 1259.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot((ushort)(1259))]
        public static void TextSys_UnloadWords__Fv(CpuContext c, IMemory mem) { var hook = __HookSlots[(int)(1259)]; if (hook != null) { hook(c, mem); return; } TextSys_UnloadWords__Fv_Orig(c, mem); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TextSys_UnloadWords__Fv_Orig(CpuContext c, IMemory mem) {var m=(PSMemory)mem;
            uint _gen;
            // A0 already holds the pointer from GP+3840, so it is the argument when purgememadr
            // runs.
            c.A0 = m.ReadU32(c.GP + 3840); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.GP + 3840), c.A0);
            c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, (uint)(c.SP+24));
            // A zero pointer means nothing is loaded, and the purgememadr call is skipped.
            if (c.A0 == 0u) {
                m.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
            } else {
                m.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
                c.RA = 2148245424; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148245424);
                purgememadr(c, mem);
                //  purgememadr()
            }
            c.RA = m.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
            // The pointer is zeroed on both paths after purgememadr returns. As a result, a second
            // unload finds zero and makes no call, and the generic loader skips purgememadr on its
            // next load.
            m.WriteU32(c.GP + 3840, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.GP + 3840), 0u);
        _gen = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, (uint)c.SP, _gen);
        }
    }
}
