// Replacement: the console BIOS's kernel calls the game makes (strings and memory, setjmp, the
// heap, printf, events, the exception exits and the interrupt chains) and the interrupt
// exception they serve. Written from the console's documented behaviour; every piece of state
// lives in guest RAM, in the kernel area below 0x80010000 that Init lays out.
using System;
using System.Collections.Generic;
using System.Text;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Bios
{
    public static partial class Bios
    {
        /// <summary>True while an interrupt is being handled: no second one is taken.</summary>
        internal static bool InException => Core.InException;

        static void InitCore(IMemory m) => Core.Init(m);

        /// <summary>Takes an interrupt (see Core.TakeInterrupt).</summary>
        internal static void TakeInterrupt(CpuContext interrupted, IMemory m) => Core.TakeInterrupt(interrupted, m);

        /// <summary>DeliverEvent for the BIOS parts that raise events (cards, disc).</summary>
        internal static void DeliverEvent(CpuContext c, IMemory m, uint cls, uint spec) => Core.DeliverEvent(c, m, cls, spec);

        static partial void RegisterCore(Dictionary<uint, Action<CpuContext, IMemory>> a, Dictionary<uint, Action<CpuContext, IMemory>> b, Dictionary<uint, Action<CpuContext, IMemory>> c)
        {
            a[0x10] = Core.Atoi;
            a[0x13] = Core.SetJmp;
            a[0x15] = Core.StrCat;
            a[0x17] = Core.StrCmp;
            a[0x18] = Core.StrNCmp;
            a[0x19] = Core.StrCpy;
            a[0x1A] = Core.StrNCpy;
            a[0x1B] = Core.StrLen;
            a[0x1E] = Core.StrChr;
            a[0x1F] = Core.StrRChr;
            a[0x24] = Core.StrStr;
            a[0x25] = (x, m) => x.V0 = x.A0 >= 'a' && x.A0 <= 'z' ? x.A0 - 0x20 : x.A0;
            a[0x26] = (x, m) => x.V0 = x.A0 >= 'A' && x.A0 <= 'Z' ? x.A0 + 0x20 : x.A0;
            a[0x28] = Core.BZero;
            a[0x2A] = Core.MemCpy;
            a[0x2B] = Core.MemSet;
            a[0x2E] = Core.MemChr;
            a[0x2F] = Core.Rand;
            a[0x39] = Core.InitHeap;
            a[0x3F] = Core.Printf;
            a[0x44] = (x, m) => { };   // FlushCache: no instruction cache to flush here

            b[0x07] = (x, m) => Core.DeliverEvent(x, m, x.A0, x.A1);
            b[0x08] = Core.OpenEvent;
            b[0x09] = (x, m) => x.V0 = Core.SetEventStatus(m, x.A0, Core.EvFree, _ => true);
            b[0x0B] = Core.TestEvent;
            b[0x0C] = (x, m) => x.V0 = Core.SetEventStatus(m, x.A0, Core.EvEnabled, s => s != Core.EvFree);
            b[0x0D] = (x, m) => x.V0 = Core.SetEventStatus(m, x.A0, Core.EvDisabled, s => s != Core.EvFree);
            b[0x17] = Core.ReturnFromException;
            b[0x18] = (x, m) => m.WriteU32(Core.VarCustomExit, 0);
            b[0x19] = (x, m) => m.WriteU32(Core.VarCustomExit, x.A0);
            b[0x3F] = (x, m) => Console.Out.Write(Guest.CString(m, x.A0, Core.MaxString) + "\n");
            b[0x56] = (x, m) => x.V0 = Core.C0Table;

            c[0x02] = Core.SysEnqIntRP;
            c[0x03] = Core.SysDeqIntRP;
        }

        /// <summary>The kernel's state (all of it in guest RAM) and its calls, kept apart from the
        /// other parts of the BIOS.</summary>
        static class Core
        {
            // ---- The kernel area (the first 64 KB of RAM, below the game's code) ----
            // Variables.
            internal const uint Vars = 0x80000600;
            internal const uint VarCustomExit = Vars + 0x00;   // jmp_buf of SetCustomExitFromException, 0: none
            internal const uint VarRandSeed = Vars + 0x04;
            internal const uint VarHeapStart = Vars + 0x08;
            internal const uint VarHeapEnd = Vars + 0x0C;
            internal const uint VarChains = Vars + 0x10;       // four chain heads, priority 0 (first) to 3
            internal const uint VarEventTable = Vars + 0x20;   // address of the event control blocks
            internal const uint VarEventCount = Vars + 0x24;
            // The C0 table (GetC0Table): one word per C function, each pointing at its kernel slot.
            internal const uint C0Table = 0x80000700;
            internal const int C0Entries = 0x1E;
            internal const uint C0Code = 0x80000800;           // 16 bytes per C function
            // Entry 06h is the exception handler; libraries patch words of it (up to +0x80), so
            // it is given room.
            internal const uint ExceptionHandler = 0x80000A00;
            internal const uint ExceptionHandlerSize = 0x200;
            // Event control blocks: class, status, spec, mode, function, two spare words.
            internal const uint EventBlocks = 0x80001000;
            internal const int EventSlots = 32;
            internal const uint EventSize = 0x1C;
            // The stack the interrupt chains run on.
            internal const uint ExceptionStackTop = 0x80008000;
            internal const uint KernelStart = Vars, KernelEnd = ExceptionStackTop;

            // Event status and mode values, and the handle's top half.
            internal const uint EvFree = 0, EvDisabled = 0x1000, EvEnabled = 0x2000, EvReady = 0x4000;
            internal const uint EvModeCall = 0x1000, EvModeReady = 0x2000;
            internal const uint EventHandleBase = 0xF1000000;
            // The root counters' event class (counter 3 is the vertical blank) and spec "interrupt".
            internal const uint RCntClass = 0xF2000000, EvSpInt = 0x0002;

            // The interrupt controller.
            internal const uint IStatAddr = 0x1F801070, IMaskAddr = 0x1F801074;

            // Strings are read up to this many bytes (all of RAM); an unterminated one stops there.
            internal const int MaxString = PSMemory.RamSize;

            /// <summary>Ends an exception handler: thrown by ReturnFromException, caught where the
            /// exception was taken.</summary>
            internal sealed class ExceptionReturn : Exception { }

            internal static bool InException;

            internal static void Init(IMemory m)
            {
                for (uint a = KernelStart; a < KernelEnd; a += 4) m.WriteU32(a, 0);
                m.WriteU32(VarRandSeed, 1);
                m.WriteU32(VarEventTable, EventBlocks);
                m.WriteU32(VarEventCount, EventSlots);
                for (uint i = 0; i < C0Entries; i++)
                    m.WriteU32(C0Table + i * 4, i == 6 ? ExceptionHandler : C0Code + i * 16);
                InException = false;
            }

            // ---- Strings and memory ----

            internal static uint Length(IMemory m, uint addr)
            {
                uint n = 0;
                while (n < MaxString && m.ReadU8(addr + n) != 0) n++;
                return n;
            }

            /// <summary>A(10h) atoi: optional blanks and sign, then decimal digits.</summary>
            internal static void Atoi(CpuContext c, IMemory m)
            {
                uint p = c.A0;
                if (p == 0) { c.V0 = 0; return; }
                byte ch;
                while ((ch = m.ReadU8(p)) == ' ' || (ch >= 9 && ch <= 13)) p++;
                bool negative = ch == '-';
                if (ch == '-' || ch == '+') p++;
                uint value = 0;
                while ((ch = m.ReadU8(p)) >= '0' && ch <= '9') { value = value * 10 + (uint)(ch - '0'); p++; }
                c.V0 = negative ? (uint)-(int)value : value;
            }

            /// <summary>A(13h) setjmp(buf): saves RA, SP, FP, S0..S7 and GP; returns 0.</summary>
            internal static void SetJmp(CpuContext c, IMemory m)
            {
                uint buf = c.A0;
                m.WriteU32(buf + 0x00, c.RA);
                m.WriteU32(buf + 0x04, c.SP);
                m.WriteU32(buf + 0x08, c.FP);
                uint[] s = { c.S0, c.S1, c.S2, c.S3, c.S4, c.S5, c.S6, c.S7 };
                for (uint i = 0; i < 8; i++) m.WriteU32(buf + 0x0C + i * 4, s[i]);
                m.WriteU32(buf + 0x2C, c.GP);
                c.V0 = 0;
            }

            /// <summary>Takes the registers setjmp saved; the caller's setjmp then "returns" <paramref name="value"/>.</summary>
            internal static void LongJmpRegisters(CpuContext c, IMemory m, uint buf, uint value)
            {
                c.RA = m.ReadU32(buf + 0x00);
                c.SP = m.ReadU32(buf + 0x04);
                c.FP = m.ReadU32(buf + 0x08);
                c.S0 = m.ReadU32(buf + 0x0C); c.S1 = m.ReadU32(buf + 0x10);
                c.S2 = m.ReadU32(buf + 0x14); c.S3 = m.ReadU32(buf + 0x18);
                c.S4 = m.ReadU32(buf + 0x1C); c.S5 = m.ReadU32(buf + 0x20);
                c.S6 = m.ReadU32(buf + 0x24); c.S7 = m.ReadU32(buf + 0x28);
                c.GP = m.ReadU32(buf + 0x2C);
                c.V0 = value;
            }

            internal static void StrCat(CpuContext c, IMemory m)
            {
                if (c.A0 == 0 || c.A1 == 0) { c.V0 = 0; return; }
                CopyString(m, c.A0 + Length(m, c.A0), c.A1);
                c.V0 = c.A0;
            }

            internal static uint CopyString(IMemory m, uint dst, uint src)
            {
                uint i = 0;
                byte ch;
                do { ch = m.ReadU8(src + i); m.WriteU8(dst + i, ch); i++; } while (ch != 0 && i < MaxString);
                return i;
            }

            internal static int Compare(IMemory m, uint s1, uint s2, uint max)
            {
                for (uint i = 0; i < max; i++)
                {
                    byte x = m.ReadU8(s1 + i), y = m.ReadU8(s2 + i);
                    if (x != y) return x - y;
                    if (x == 0) return 0;
                }
                return 0;
            }

            // A missing string sorts before any other; two missing ones are equal.
            internal static bool NullCompare(CpuContext c)
            {
                if (c.A0 != 0 && c.A1 != 0) return false;
                c.V0 = c.A0 == c.A1 ? 0u : c.A0 == 0 ? unchecked((uint)-1) : 1u;
                return true;
            }

            internal static void StrCmp(CpuContext c, IMemory m)
            {
                if (!NullCompare(c)) c.V0 = (uint)Compare(m, c.A0, c.A1, MaxString);
            }

            internal static void StrNCmp(CpuContext c, IMemory m)
            {
                if (!NullCompare(c)) c.V0 = (uint)Compare(m, c.A0, c.A1, (int)c.A2 <= 0 ? 0 : c.A2);
            }

            internal static void StrCpy(CpuContext c, IMemory m)
            {
                if (c.A0 == 0 || c.A1 == 0) { c.V0 = 0; return; }
                CopyString(m, c.A0, c.A1);
                c.V0 = c.A0;
            }

            /// <summary>A(1Ah) strncpy: copies at most n bytes and fills the rest of the n with zeros.</summary>
            internal static void StrNCpy(CpuContext c, IMemory m)
            {
                if (c.A0 == 0 || c.A1 == 0) { c.V0 = 0; return; }
                uint n = (int)c.A2 <= 0 ? 0 : c.A2;
                bool ended = false;
                for (uint i = 0; i < n; i++)
                {
                    byte ch = ended ? (byte)0 : m.ReadU8(c.A1 + i);
                    if (ch == 0) ended = true;
                    m.WriteU8(c.A0 + i, ch);
                }
                c.V0 = c.A0;
            }

            internal static void StrLen(CpuContext c, IMemory m) => c.V0 = c.A0 == 0 ? 0 : Length(m, c.A0);

            internal static void StrChr(CpuContext c, IMemory m)
            {
                c.V0 = 0;
                if (c.A0 == 0) return;
                byte want = (byte)c.A1;
                for (uint p = c.A0, i = 0; i < MaxString; p++, i++)
                {
                    byte ch = m.ReadU8(p);
                    if (ch == want) { c.V0 = p; return; }
                    if (ch == 0) return;
                }
            }

            internal static void StrRChr(CpuContext c, IMemory m)
            {
                c.V0 = 0;
                if (c.A0 == 0) return;
                byte want = (byte)c.A1;
                for (uint p = c.A0, i = 0; i < MaxString; p++, i++)
                {
                    byte ch = m.ReadU8(p);
                    if (ch == want) c.V0 = p;
                    if (ch == 0) return;
                }
            }

            internal static void StrStr(CpuContext c, IMemory m)
            {
                c.V0 = 0;
                if (c.A0 == 0 || c.A1 == 0) return;
                uint needle = Length(m, c.A1);
                for (uint p = c.A0, i = 0; i < MaxString; p++, i++)
                {
                    uint k = 0;
                    while (k < needle && m.ReadU8(p + k) == m.ReadU8(c.A1 + k)) k++;
                    if (k == needle) { c.V0 = p; return; }
                    if (m.ReadU8(p) == 0) return;
                }
            }

            /// <summary>The RAM span of [addr, addr+len) when it lies in main RAM without wrapping, else null.</summary>
            internal static bool InRam(IMemory m, uint addr, uint len, out PSMemory ps)
            {
                ps = m as PSMemory;
                return ps != null && (addr & 0x1FFFFFFF) < 0x00800000 && (addr & (PSMemory.RamSize - 1)) + (ulong)len <= PSMemory.RamSize;
            }

            internal static void Fill(IMemory m, uint dst, byte value, uint len)
            {
                if (InRam(m, dst, len, out var ps)) { ps.RamSpan(dst, (int)len).Fill(value); return; }
                for (uint i = 0; i < len; i++) m.WriteU8(dst + i, value);
            }

            /// <summary>A(28h) bzero(dst, len).</summary>
            internal static void BZero(CpuContext c, IMemory m)
            {
                if (c.A0 == 0 || (int)c.A1 <= 0) { c.V0 = 0; return; }
                Fill(m, c.A0, 0, c.A1);
                c.V0 = c.A0;
            }

            /// <summary>A(2Ah) memcpy(dst, src, len): copies forward, byte by byte; returns dst.</summary>
            internal static void MemCpy(CpuContext c, IMemory m)
            {
                uint dst = c.A0, src = c.A1, len = c.A2;
                if (dst == 0) { c.V0 = 0; return; }
                if ((int)len > 0)
                {
                    // A forward copy onto an overlapping later destination repeats the source, so
                    // only copies that cannot overlap that way take the block path.
                    bool forwardOverlap = dst > src && dst - src < len;
                    if (!forwardOverlap && InRam(m, dst, len, out var ps) && InRam(m, src, len, out _))
                        ps.RamSpan(src, (int)len).CopyTo(ps.RamSpan(dst, (int)len));
                    else
                        for (uint i = 0; i < len; i++) m.WriteU8(dst + i, m.ReadU8(src + i));
                }
                c.V0 = dst;
            }

            /// <summary>A(2Bh) memset(dst, byte, len): returns dst.</summary>
            internal static void MemSet(CpuContext c, IMemory m)
            {
                if (c.A0 == 0) { c.V0 = 0; return; }
                if ((int)c.A2 > 0) Fill(m, c.A0, (byte)c.A1, c.A2);
                c.V0 = c.A0;
            }

            /// <summary>A(2Eh) memchr(src, byte, len): the first match's address or 0.</summary>
            internal static void MemChr(CpuContext c, IMemory m)
            {
                c.V0 = 0;
                if (c.A0 == 0 || (int)c.A2 <= 0) return;
                for (uint i = 0; i < c.A2; i++)
                    if (m.ReadU8(c.A0 + i) == (byte)c.A1) { c.V0 = c.A0 + i; return; }
            }

            /// <summary>A(2Fh) rand: the C library's linear congruential generator, 0..0x7FFF.</summary>
            internal static void Rand(CpuContext c, IMemory m)
            {
                uint seed = m.ReadU32(VarRandSeed) * 1103515245u + 12345u;
                m.WriteU32(VarRandSeed, seed);
                c.V0 = (seed >> 16) & 0x7FFF;
            }

            /// <summary>A(39h) InitHeap(addr, size): the heap becomes one free block (its header word
            /// holds the block's size with bit 0 set for free).</summary>
            internal static void InitHeap(CpuContext c, IMemory m)
            {
                uint start = c.A0, size = c.A1 & ~3u;
                m.WriteU32(VarHeapStart, start);
                m.WriteU32(VarHeapEnd, start + size);
                if (size >= 4) m.WriteU32(start, size | 1);
            }

            // ---- printf ----

            /// <summary>A(3Fh) printf(fmt, ...): arguments in A1..A3, then the stack from SP+16.</summary>
            internal static void Printf(CpuContext c, IMemory m)
            {
                string text = Format(c, m, c.A0);
                Console.Out.Write(text);
                c.V0 = (uint)text.Length;
            }

            internal static string Format(CpuContext c, IMemory m, uint fmt)
            {
                var sb = new StringBuilder();
                int arg = 1;
                uint Next()
                {
                    uint v = arg switch { 1 => c.A1, 2 => c.A2, 3 => c.A3, _ => m.ReadU32(c.SP + (uint)(4 * arg)) };
                    arg++;
                    return v;
                }

                uint p = fmt;
                for (int guard = 0; guard < MaxString; guard++)
                {
                    byte ch = m.ReadU8(p++);
                    if (ch == 0) break;
                    if (ch != '%') { sb.Append((char)ch); continue; }

                    bool left = false, zero = false, plus = false, space = false, alt = false;
                    for (; ; p++)
                    {
                        ch = m.ReadU8(p);
                        if (ch == '-') left = true;
                        else if (ch == '0') zero = true;
                        else if (ch == '+') plus = true;
                        else if (ch == ' ') space = true;
                        else if (ch == '#') alt = true;
                        else break;
                    }
                    int width = 0;
                    if (ch == '*')
                    {
                        width = (int)Next();
                        if (width < 0) { left = true; width = -width; }
                        ch = m.ReadU8(++p);
                    }
                    else
                        while (ch >= '0' && ch <= '9') { width = width * 10 + (ch - '0'); ch = m.ReadU8(++p); }
                    int precision = -1;
                    if (ch == '.')
                    {
                        precision = 0;
                        ch = m.ReadU8(++p);
                        if (ch == '*') { precision = Math.Max(0, (int)Next()); ch = m.ReadU8(++p); }
                        else
                            while (ch >= '0' && ch <= '9') { precision = precision * 10 + (ch - '0'); ch = m.ReadU8(++p); }
                    }
                    while (ch == 'l' || ch == 'h') ch = m.ReadU8(++p);
                    if (ch == 0) break;
                    p++;

                    string sign = "", prefix = "", body;
                    bool numeric = true;
                    switch ((char)ch)
                    {
                        case 'd':
                        case 'i':
                            {
                                int v = (int)Next();
                                sign = v < 0 ? "-" : plus ? "+" : space ? " " : "";
                                body = Math.Abs((long)v).ToString();
                                break;
                            }
                        case 'u': body = Next().ToString(); break;
                        case 'x':
                        case 'X':
                        case 'p':
                            {
                                uint v = Next();
                                body = v.ToString(ch == 'X' ? "X" : "x");
                                if (alt && v != 0) prefix = ch == 'X' ? "0X" : "0x";
                                break;
                            }
                        case 'o':
                            {
                                uint v = Next();
                                body = Convert.ToString(v, 8);
                                if (alt && v != 0) prefix = "0";
                                break;
                            }
                        case 'c': body = ((char)(byte)Next()).ToString(); numeric = false; break;
                        case 's':
                            {
                                uint s = Next();
                                body = s == 0 ? "(null)" : Guest.CString(m, s, precision >= 0 ? precision : MaxString);
                                numeric = false;
                                break;
                            }
                        case '%': sb.Append('%'); continue;
                        default: sb.Append('%').Append((char)ch); continue;
                    }
                    if (numeric && precision >= 0)
                    {
                        if (precision == 0 && body == "0") body = "";
                        body = body.PadLeft(precision, '0');
                    }
                    int pad = width - (sign.Length + prefix.Length + body.Length);
                    if (pad <= 0) sb.Append(sign).Append(prefix).Append(body);
                    else if (left) sb.Append(sign).Append(prefix).Append(body).Append(' ', pad);
                    else if (zero && numeric && precision < 0) sb.Append(sign).Append(prefix).Append('0', pad).Append(body);
                    else sb.Append(' ', pad).Append(sign).Append(prefix).Append(body);
                }
                return sb.ToString();
            }

            // ---- Events ----

            internal static uint EventBlock(IMemory m, uint handle)
            {
                uint index = handle & 0xFFFF;
                if ((handle & 0xFFFF0000) != EventHandleBase || index >= m.ReadU32(VarEventCount)) return 0;
                return m.ReadU32(VarEventTable) + index * EventSize;
            }

            /// <summary>B(08h) OpenEvent(class, spec, mode, func): a disabled event's handle, or -1 when all are in use.</summary>
            internal static void OpenEvent(CpuContext c, IMemory m)
            {
                uint table = m.ReadU32(VarEventTable), count = m.ReadU32(VarEventCount);
                for (uint i = 0; i < count; i++)
                {
                    uint e = table + i * EventSize;
                    if (m.ReadU32(e + 4) != EvFree) continue;
                    m.WriteU32(e + 0x00, c.A0);
                    m.WriteU32(e + 0x04, EvDisabled);
                    m.WriteU32(e + 0x08, c.A1);
                    m.WriteU32(e + 0x0C, c.A2);
                    m.WriteU32(e + 0x10, c.A3);
                    c.V0 = EventHandleBase | i;
                    return;
                }
                c.V0 = 0xFFFFFFFF;
            }

            /// <summary>Sets an open event's status (CloseEvent frees it); 1 when done, 0 for a bad handle.</summary>
            internal static uint SetEventStatus(IMemory m, uint handle, uint status, Func<uint, bool> allowed)
            {
                uint e = EventBlock(m, handle);
                if (e == 0 || !allowed(m.ReadU32(e + 4))) return 0;
                m.WriteU32(e + 4, status);
                return 1;
            }

            /// <summary>B(0Bh) TestEvent(handle): 1 when the event was delivered (it is then armed
            /// again), else 0.</summary>
            internal static void TestEvent(CpuContext c, IMemory m)
            {
                uint e = EventBlock(m, c.A0);
                c.V0 = 0;
                if (e != 0 && m.ReadU32(e + 4) == EvReady)
                {
                    m.WriteU32(e + 4, EvEnabled);
                    c.V0 = 1;
                }
            }

            /// <summary>B(07h) DeliverEvent(class, spec): every enabled event of that class and spec
            /// becomes ready (mode 2000h) or has its function called (mode 1000h). The BIOS parts
            /// that raise events (cards, disc) call this too.</summary>
            internal static void DeliverEvent(CpuContext c, IMemory m, uint cls, uint spec)
            {
                uint table = m.ReadU32(VarEventTable), count = m.ReadU32(VarEventCount);
                for (uint i = 0; i < count; i++)
                {
                    uint e = table + i * EventSize;
                    if (m.ReadU32(e + 4) != EvEnabled || m.ReadU32(e) != cls || m.ReadU32(e + 8) != spec) continue;
                    uint mode = m.ReadU32(e + 0x0C), func = m.ReadU32(e + 0x10);
                    if (mode == EvModeReady) m.WriteU32(e + 4, EvReady);
                    else if (mode == EvModeCall && func != 0)
                    {
                        // The function runs as a subroutine of the deliverer; the deliverer's
                        // registers are kept.
                        Dispatcher.Call(c.Clone(), m, func);
                    }
                }
            }

            // ---- Exceptions and the interrupt chains ----

            /// <summary>B(17h) ReturnFromException: ends the handler and goes back to the interrupted
            /// code. Outside a handler there is nothing to return to, and the call does nothing.</summary>
            internal static void ReturnFromException(CpuContext c, IMemory m)
            {
                if (InException) throw new ExceptionReturn();
                Log.Sdk("ReturnFromException outside an exception: ignored");
            }

            /// <summary>C(02h) SysEnqIntRP(priority, entry): puts the entry {next, func2, func1, 0}
            /// first in the chain of that priority (0 runs first, 3 last).</summary>
            internal static void SysEnqIntRP(CpuContext c, IMemory m)
            {
                c.V0 = 0;
                if (c.A0 > 3 || c.A1 == 0) return;
                Unlink(m, c.A0, c.A1);   // an entry is in a chain once
                uint head = VarChains + c.A0 * 4;
                m.WriteU32(c.A1, m.ReadU32(head));
                m.WriteU32(head, c.A1);
            }

            /// <summary>C(03h) SysDeqIntRP(priority, entry): takes the entry out of that chain.</summary>
            internal static void SysDeqIntRP(CpuContext c, IMemory m)
            {
                c.V0 = 0;
                if (c.A0 > 3) return;
                Unlink(m, c.A0, c.A1);
            }

            internal static void Unlink(IMemory m, uint priority, uint entry)
            {
                uint link = VarChains + priority * 4;
                for (int guard = 0; guard < 4096; guard++)
                {
                    uint cur = m.ReadU32(link);
                    if (cur == 0) return;
                    if (cur == entry) { m.WriteU32(link, m.ReadU32(cur)); return; }
                    link = cur;
                }
            }

            /// <summary>Takes an interrupt for the code that <paramref name="interrupted"/> belongs to,
            /// as the BIOS exception handler does: the chains of SysEnqIntRP entries (each func1 is
            /// called; when it returns nonzero, func2 is called with that value in A0), the events of
            /// the root counters whose interrupt was pending (counter 3: the vertical blank), then the
            /// exit that SetCustomExitFromException gave (a longjmp to its buffer). Everything runs on
            /// a copy of the registers, so the interrupted code's come back unchanged;
            /// ReturnFromException anywhere in it ends the handling.</summary>
            internal static void TakeInterrupt(CpuContext interrupted, IMemory m)
            {
                if (InException) return;
                var h = interrupted.Clone();
                // The exception pushes the interrupt-enable/mode bits: the handler runs with
                // interrupts disabled, in kernel mode. Cause: an interrupt (code 0), line IP2.
                h.SR = (h.SR & ~0x3Fu) | ((h.SR << 2) & 0x3Cu);
                h.Cause = (h.Cause & ~0x7Cu) | 0x400u;
                // The lines that caused the exception: the chains may acknowledge them before the
                // counters' events are delivered.
                uint pending = m.ReadU32(IStatAddr) & m.ReadU32(IMaskAddr);
                InException = true;
                try
                {
                    RunChains(h, m);
                    DeliverCounterEvents(h, m, pending);
                    uint exit = m.ReadU32(VarCustomExit);
                    if (exit != 0) CustomExit(h, m, exit);
                }
                catch (ExceptionReturn) { }
                finally { InException = false; }
            }

            internal static void RunChains(CpuContext h, IMemory m)
            {
                for (uint priority = 0; priority < 4; priority++)
                {
                    uint entry = m.ReadU32(VarChains + priority * 4);
                    for (int guard = 0; entry != 0 && guard < 4096; guard++)
                    {
                        // The next link is taken first: a function may take its own entry out.
                        uint next = m.ReadU32(entry), func2 = m.ReadU32(entry + 4), func1 = m.ReadU32(entry + 8);
                        if (func1 != 0)
                        {
                            KernelCall(h, m, func1);
                            uint result = h.V0;
                            if (result != 0 && func2 != 0)
                            {
                                h.A0 = result;
                                KernelCall(h, m, func2);
                            }
                        }
                        entry = next;
                    }
                }
            }

            /// <summary>Calls a guest function from the kernel, on the kernel's exception stack.</summary>
            internal static void KernelCall(CpuContext h, IMemory m, uint func)
            {
                h.SP = ExceptionStackTop - 0x10;
                h.RA = ExceptionHandler;
                Dispatcher.Call(h, m, func);
            }

            internal static void DeliverCounterEvents(CpuContext h, IMemory m, uint pending)
            {
                // I_STAT bit 0 is the vertical blank (counter 3), bits 4..6 counters 0..2. The
                // acknowledgement is left to the game's handler (its ChangeClearRCnt(n, 0)).
                if ((pending & 1) != 0) DeliverEvent(h, m, RCntClass | 3, EvSpInt);
                for (int n = 0; n < 3; n++)
                    if ((pending & (0x10u << n)) != 0) DeliverEvent(h, m, RCntClass | (uint)n, EvSpInt);
            }

            /// <summary>The custom exit: a longjmp to the buffer, so the setjmp that filled it returns
            /// 1 with the saved RA, SP, FP, S0..S7 and GP. A resume address the dispatcher knows is
            /// called; otherwise the resume point is in the middle of the function that called
            /// setjmp, and what that code does with the nonzero result (the branch on V0 and the
            /// call of its handler) is followed in the guest's own instructions.</summary>
            internal static void CustomExit(CpuContext h, IMemory m, uint buf)
            {
                LongJmpRegisters(h, m, buf, 1);
                uint resume = h.RA;
                if (Dispatcher.Resolves(resume)) { Dispatcher.Call(h, m, resume); return; }

                uint pc = resume;
                for (int step = 0; step < 16; step++)
                {
                    uint ins = m.ReadU32(pc);
                    uint op = ins >> 26, rs = (ins >> 21) & 31, rt = (ins >> 16) & 31;
                    if (op == 3)
                    {
                        // jal: the handler. It returns after the delay slot.
                        uint target = ((pc + 4) & 0xF0000000) | ((ins & 0x03FFFFFF) << 2);
                        h.RA = pc + 8;
                        Dispatcher.Call(h, m, target);
                        return;
                    }
                    if (op == 2) { pc = ((pc + 4) & 0xF0000000) | ((ins & 0x03FFFFFF) << 2); continue; }
                    if ((op == 4 || op == 5) && rs == 2 && rt == 0)
                    {
                        // beq/bne v0, zero: decided by the value setjmp now returns.
                        bool taken = (op == 4) == (h.V0 == 0);
                        pc = taken ? pc + 4 + (uint)((int)(short)(ins & 0xFFFF) << 2) : pc + 8;
                        continue;
                    }
                    bool otherBranch = op == 1 || (op >= 4 && op <= 7) || (op == 0 && ((ins & 0x3F) == 8 || (ins & 0x3F) == 9));
                    if (otherBranch) break;
                    pc += 4;
                }
                throw new InvalidOperationException(
                    $"custom exit from exception: no function at 0x{resume:X8}, and no handler call found in the code there");
            }
        }
    }
}
