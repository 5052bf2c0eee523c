// Replacement: the state of the disc drive behind the CD calls (LibCd, LibCdStream, LibDs and the
// BIOS's Load): the set location, the mode, the sector being read, the read in progress, the
// callbacks and the movie stream's ring. The device's timing is not modelled: a command completes
// at once, and a read delivers its data at the next poll (Interrupts.Poll -> LibCd.OnPoll).
using System;
using System.Collections.Generic;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Cdrom
{
    public sealed partial class CdController
    {
        /// <summary>Guest RAM (in the kernel's area, below the executables) where the drive's
        /// result bytes are kept for the callbacks, whose second argument points there.</summary>
        internal const uint ResultArea = 0x8000EF00;

        // Status byte bits.
        const byte StatError = 0x01, StatMotor = 0x02, StatRead = 0x20, StatPlay = 0x80;
        // Interrupt kinds handed to the callbacks.
        internal const uint IntrDataReady = 1, IntrComplete = 2, IntrDiskError = 5;
        /// <summary>Sectors a streaming read moves into the ring at one poll, at most.</summary>
        const int StreamBurst = 32;

        /// <summary>The drive most recently made, for a memory that does not hold one.</summary>
        internal static CdController Current { get; private set; }

        /// <summary>The drive a memory was given (SetCd), or null; for another IMemory, the current drive.</summary>
        internal static CdController Of(IMemory m) => m is PSMemory ps ? ps.Cd : Current;

        internal static CdController For(IMemory m) =>
            Of(m) ?? throw new InvalidOperationException("no disc drive: the memory was given no CdController (IMemory.SetCd)");

        // Location and mode.
        int target;            // set by CdlSetloc
        int position;          // next sector the head reads
        byte mode, filterFile, filterChannel;
        bool reading, playing, motor = true, error;
        int lastLba = -1;      // the sector last read, for CdlGetlocL/P

        // The sector last read, as the drive's buffer holds it (2048 bytes, or 2340 with the header).
        readonly byte[] sector = new byte[2340];
        int sectorLength, sectorOffset;
        bool sectorPending;    // read and not yet taken through CdReady

        // The result bytes of the last command.
        readonly byte[] result = new byte[8];
        int resultLength = 1;

        // A CdRead in progress.
        bool readPending;
        int readLba, readCount, readDone;
        uint readAddress;
        bool readError;

        // Callbacks (guest addresses) and the calls due at the next poll.
        internal uint SyncCallback, ReadyCallback, DataCallback;
        readonly List<(uint address, uint a0, uint a1)> due = new();
        bool inCallback;

        static int Bcd(byte b) => (b >> 4) * 10 + (b & 15);
        static byte ToBcd(int v) => (byte)(((v / 10) << 4) | (v % 10));

        /// <summary>A CdlLOC (BCD minute, second, sector) as a sector number.</summary>
        internal static int LocToLba(byte min, byte sec, byte frame) => (Bcd(min) * 60 + Bcd(sec)) * 75 + Bcd(frame) - 150;

        /// <summary>Writes a sector number as a CdlLOC: BCD minute, second, sector of lba+150.</summary>
        internal static void LbaToLoc(int lba, Span<byte> into)
        {
            int t = lba + 150;
            into[0] = ToBcd(t / 75 / 60);
            into[1] = ToBcd(t / 75 % 60);
            into[2] = ToBcd(t % 75);
        }

        byte Status => (byte)((motor ? StatMotor : 0) | (reading ? StatRead : 0) | (playing ? StatPlay : 0) | (error ? StatError : 0));

        /// <summary>The drive's state after CdInit / CdReset / the BIOS's CD init: idle at sector 0.</summary>
        internal void Reset(bool callbacks)
        {
            target = position = 0;
            mode = filterFile = filterChannel = 0;
            reading = playing = error = false;
            motor = true;
            sectorPending = false;
            sectorLength = sectorOffset = 0;
            readPending = false;
            due.Clear();
            ring = null;
            if (callbacks) SyncCallback = ReadyCallback = DataCallback = 0;
        }

        /// <summary>Drops the completions not yet delivered.</summary>
        internal void Flush() => due.Clear();

        // ---- commands ----------------------------------------------------------------------

        internal static string CommandName(uint com) => com switch
        {
            0x01 => "Nop", 0x02 => "Setloc", 0x03 => "Play", 0x04 => "Forward", 0x05 => "Backward",
            0x06 => "ReadN", 0x07 => "Standby", 0x08 => "Stop", 0x09 => "Pause", 0x0A => "Init",
            0x0B => "Mute", 0x0C => "Demute", 0x0D => "Setfilter", 0x0E => "Setmode", 0x0F => "Getparam",
            0x10 => "GetlocL", 0x11 => "GetlocP", 0x13 => "GetTN", 0x14 => "GetTD", 0x15 => "SeekL",
            0x16 => "SeekP", 0x19 => "Test", 0x1A => "GetID", 0x1B => "ReadS", 0x1E => "ReadTOC",
            _ => $"0x{com:X2}",
        };

        /// <summary>Runs one drive command. <paramref name="param"/> and <paramref name="resultAddress"/>
        /// are guest addresses (0 for none). The command completes at once; a sync callback is told at
        /// the next poll (CdlDiskError for a command the drive does not know, whose status has the
        /// error bit). The command is always taken.</summary>
        internal void Command(IMemory m, uint com, uint param, uint resultAddress)
        {
            byte P(int i) => param != 0 ? m.ReadU8(param + (uint)i) : (byte)0;
            void SetlocFromParam() { if (param != 0) target = LocToLba(P(0), P(1), P(2)); }
            Array.Clear(result);
            int length = 1;
            bool known = true;
            error = false;
            switch (com)
            {
                case 0x01: break;                                            // Nop
                case 0x02: SetlocFromParam(); break;                         // Setloc
                case 0x03: SetlocFromParam(); position = target; reading = false; playing = true; motor = true; break;
                case 0x04: case 0x05: break;                                 // Forward, Backward
                case 0x06: case 0x1B:                                        // ReadN, ReadS
                    SetlocFromParam();
                    position = target;
                    reading = true; playing = false; motor = true;
                    sectorPending = false;
                    readPending = false;
                    StreamRestart();
                    break;
                case 0x07: reading = playing = false; motor = true; break;   // Standby
                case 0x08: reading = playing = false; motor = false; break;  // Stop
                case 0x09: reading = playing = false; break;                 // Pause
                case 0x0A: reading = playing = false; motor = true; mode = 0; break; // Init
                case 0x0B: case 0x0C: break;                                 // Mute, Demute
                case 0x0D: filterFile = P(0); filterChannel = P(1); break;   // Setfilter
                case 0x0E: mode = P(0); break;                               // Setmode
                case 0x0F:                                                   // Getparam
                    result[1] = mode; result[2] = 0; result[3] = filterFile; result[4] = filterChannel;
                    length = 5;
                    break;
                case 0x10:                                                   // GetlocL: the sector's header
                    LbaToLoc(Math.Max(lastLba, 0), result.AsSpan(0));
                    result[3] = 2;
                    if (lastLba >= 0) Disc.ReadSubheader(lastLba, result.AsSpan(4, 4));
                    length = 8;
                    goto done;                                               // no status byte first
                case 0x11:                                                   // GetlocP
                {
                    int lba = Math.Max(lastLba, 0);
                    result[0] = 0x01; result[1] = 0x01;
                    LbaToLoc(lba - 150, result.AsSpan(2));                   // within the track
                    LbaToLoc(lba, result.AsSpan(5));                         // on the disc
                    length = 8;
                    goto done;
                }
                case 0x13: result[1] = 0x01; result[2] = 0x01; length = 3; break; // GetTN: one track
                case 0x14:                                                   // GetTD
                {
                    int track = Bcd(P(0));
                    Span<byte> loc = stackalloc byte[3];
                    LbaToLoc(track == 0 ? Disc.SectorCount : 0, loc);
                    result[1] = loc[0]; result[2] = loc[1];
                    length = 3;
                    break;
                }
                case 0x15: case 0x16:                                        // SeekL, SeekP
                    SetlocFromParam(); position = target; reading = playing = false; motor = true;
                    break;
                case 0x19:                                                   // Test
                    if (P(0) == 0x20) { result[0] = 0x94; result[1] = 0x09; result[2] = 0x19; result[3] = 0xC0; length = 4; goto done; }
                    break;
                case 0x1A:                                                   // GetID: a licensed data disc
                    result[1] = 0x00; result[2] = 0x20; result[3] = 0x00;
                    result[4] = (byte)'S'; result[5] = (byte)'C'; result[6] = (byte)'E'; result[7] = (byte)'A';
                    length = 8;
                    break;
                case 0x1E: break;                                            // ReadTOC
                default: known = false; error = true; break;
            }
            result[0] = Status;
        done:
            resultLength = length;
            WriteResult(m, resultAddress);
            if (SyncCallback != 0) Due(SyncCallback, known ? IntrComplete : IntrDiskError);
        }

        /// <summary>Writes the last command's result bytes to a guest buffer (none for 0).</summary>
        internal void WriteResult(IMemory m, uint resultAddress)
        {
            if (resultAddress == 0) return;
            for (int i = 0; i < resultLength; i++) m.WriteU8(resultAddress + (uint)i, result[i]);
        }

        /// <summary>Writes the status byte to a guest buffer (none for 0).</summary>
        internal void WriteStatus(IMemory m, uint resultAddress)
        {
            if (resultAddress != 0) m.WriteU8(resultAddress, Status);
        }

        // ---- sectors -----------------------------------------------------------------------

        /// <summary>Reads the sector at the head into the drive's buffer (with the 12-byte header
        /// first when the mode asks for whole 2340-byte sectors) and moves the head on.
        /// False at the end of the disc.</summary>
        bool ReadNext()
        {
            if (position < 0 || position >= Disc.SectorCount)
            {
                reading = false; error = true;
                return false;
            }
            int lba = position++;
            if ((mode & 0x20) != 0)
            {
                LbaToLoc(lba, sector.AsSpan(0, 3));
                sector[3] = 2;
                Disc.ReadSubheader(lba, sector.AsSpan(4, 8));
                Disc.ReadSector(lba, sector.AsSpan(12, DiscFs.SectorSize));
                Array.Clear(sector, 12 + DiscFs.SectorSize, sector.Length - 12 - DiscFs.SectorSize);
                sectorLength = 2340;
            }
            else
            {
                Disc.ReadSector(lba, sector.AsSpan(0, DiscFs.SectorSize));
                sectorLength = DiscFs.SectorSize;
            }
            sectorOffset = 0;
            lastLba = lba;
            return true;
        }

        /// <summary>CdReady: 1 (data ready) when a sector waits to be taken; mode 0 waits for the next
        /// one while the drive reads; 0 (no interrupt) otherwise.</summary>
        internal uint Ready(IMemory m, uint readyMode, uint resultAddress)
        {
            uint r = 0;
            if (sectorPending) { sectorPending = false; r = IntrDataReady; }
            else if (readyMode == 0 && reading && ring == null)
                r = ReadNext() ? IntrDataReady : IntrDiskError;
            WriteStatus(m, resultAddress);
            return r;
        }

        /// <summary>CdGetSector: copies <paramref name="words"/> words of the drive's buffer from
        /// where the last copy stopped.</summary>
        internal void GetSector(IMemory m, uint address, int words)
        {
            int bytes = Math.Max(words, 0) * 4;
            int n = Math.Min(bytes, Math.Max(sectorLength - sectorOffset, 0));
            CopyToGuest(sector.AsSpan(sectorOffset, n), address);
            for (int i = n; i < bytes; i++) m.WriteU8(address + (uint)i, 0);
            sectorOffset += n;
            if (DataCallback != 0) Due(DataCallback, 0, 0);
        }

        // ---- CdRead --------------------------------------------------------------------------

        /// <summary>CdRead: reads <paramref name="count"/> sectors from the set location to
        /// <paramref name="address"/>, at the next poll (or at CdReadSync(0)).</summary>
        internal bool StartRead(int count, uint address, uint readMode)
        {
            if (count <= 0) return false;
            mode = (byte)readMode;
            reading = playing = false;
            readPending = true;
            readError = false;
            readLba = target; readCount = count; readDone = 0; readAddress = address;
            return true;
        }

        /// <summary>Sectors the CdRead in progress still has to read (0 when done, -1 after an error).</summary>
        internal int ReadRemaining => readError ? -1 : readPending ? readCount - readDone : 0;

        /// <summary>Finishes the CdRead in progress.</summary>
        internal void CompleteRead()
        {
            if (!readPending) return;
            readPending = false;
            int available = Math.Max(0, Math.Min(readCount, Disc.SectorCount - readLba));
            Log.Cd($"CdRead done: {available}/{readCount} sectors from {readLba} -> 0x{readAddress:X8}");
            if ((mode & 0x20) == 0)
            {
                if (available > 0) { ReadSectors(readLba, available, readAddress); position = readLba + available - 1; ReadNext(); }
            }
            else
            {
                // Whole sectors: the 12-byte header, the 2048 bytes and the rest of the 2340.
                position = readLba;
                for (int i = 0; i < available; i++)
                {
                    ReadNext();
                    CopyToGuest(sector.AsSpan(0, 2340), readAddress + (uint)(i * 2340));
                }
            }
            readDone = available;
            readError = available < readCount;
            error = readError;
            target = position = readLba + available;
        }

        // ---- the poll ------------------------------------------------------------------------

        void Due(uint address, uint a0, uint a1 = ResultArea) => due.Add((address, a0, a1));

        /// <summary>Delivers what is due: a CdRead finishes, a reading drive hands over its next sector
        /// (to the ready callback, to CdReady, or into the stream's ring), and the callbacks that
        /// were told run through the dispatcher. Nothing is delivered while a callback runs.</summary>
        internal void Poll(CpuContext c, IMemory m)
        {
            if (inCallback) return;
            bool any = false;
            if (readPending) { CompleteRead(); any = true; }
            if (reading)
            {
                any = true;
                if (ring != null) StreamPoll();
                else if (!ReadNext()) { if (ReadyCallback != 0) Due(ReadyCallback, IntrDiskError); }
                else if (ReadyCallback != 0) Due(ReadyCallback, IntrDataReady);
                else sectorPending = true;
            }
            if (due.Count == 0)
            {
                if (any) Interrupts.RaiseCd(m);
                return;
            }
            Interrupts.RaiseCd(m);
            var calls = due.ToArray();
            due.Clear();
            foreach (var (address, a0, a1) in calls) Invoke(c, m, address, a0, a1);
        }

        /// <summary>Runs a guest callback on a copy of the context: A0 and A1 as given, the stack a
        /// little below the interrupted code's. The interrupted context is left as it was.</summary>
        void Invoke(CpuContext c, IMemory m, uint address, uint a0, uint a1)
        {
            if (a1 == ResultArea)
            {
                // A completion carries the command's result; a sector or an error, the status.
                for (int i = 0; i < result.Length; i++)
                    m.WriteU8(ResultArea + (uint)i, a0 == IntrComplete ? result[i] : i == 0 ? Status : (byte)0);
            }
            var c2 = c.Clone();
            c2.A0 = a0; c2.A1 = a1;
            c2.SP = (c.SP - 0x400) & ~7u;
            Log.Cd($"callback 0x{address:X8}({a0}, 0x{a1:X8})");
            inCallback = true;
            try { Dispatcher.Call(c2, m, address); }
            finally { inCallback = false; }
        }

        // ---- the BIOS's Load -------------------------------------------------------------------

        /// <summary>Loads a PS-X EXE from the disc as BIOS A(42h) does: its text to the load address
        /// its header gives, and the header's fields from pc0 on (0x3C bytes) to
        /// <paramref name="header"/>. An overlay whose first sector and base match the text becomes
        /// resident. False when the file is missing or is not an executable.</summary>
        internal bool LoadExecutable(string name, uint header)
        {
            if (!Disc.TryFind(name, out int lba, out int size) || size < 0x800) return false;
            var head = Disc.ReadSector(lba);
            if (System.Text.Encoding.ASCII.GetString(head, 0, 8) != "PS-X EXE") return false;
            uint tAddr = BitConverter.ToUInt32(head, 0x18);
            int tSize = (int)Math.Min(BitConverter.ToUInt32(head, 0x1C), (uint)(size - 0x800));
            Log.Cd($"Load {name}: text 0x{tSize:X} bytes at sector {lba + 1} -> 0x{tAddr:X8}, pc0 0x{BitConverter.ToUInt32(head, 0x10):X8}");
            var buffer = new byte[DiscFs.SectorSize];
            for (int done = 0, i = 0; done < tSize; done += DiscFs.SectorSize, i++)
            {
                Disc.ReadSector(lba + 1 + i, buffer);
                CopyToGuest(buffer.AsSpan(0, Math.Min(DiscFs.SectorSize, tSize - done)), tAddr + (uint)done);
            }
            Dispatcher.OnSectorsLoaded(lba + 1, tAddr);
            for (int i = 0; i < 0x3C; i++) memory.WriteU8(header + (uint)i, head[0x10 + i]);
            return true;
        }
            // ---- the movie stream's ring (LibCdStream) ---------------------------------------------

        /// <summary>The ring StSetRing gives, in sector slots: slot i's 32-byte header entry at
        /// base + i*32, its 2016 data bytes at base + slots*32 + i*2016, so that the data of a frame
        /// (its slots taken in a row) lies in one piece.</summary>
        sealed class Ring
        {
            public uint Base;
            public int Slots;
            public bool[] Used;
            public int Write;                                   // where the next frame starts
            public int FrameStart = -1, FrameNext, FrameSectors; // the frame being filled
            public uint FrameNumber;
            public readonly List<Frame> Frames = new();         // whole frames, in order
            public uint HeaderAt(int slot) => Base + (uint)(slot * 32);
            public uint DataAt(int slot) => Base + (uint)(Slots * 32 + slot * 2016);
        }

        sealed class Frame { public int Start, Sectors; public bool Taken; }

        enum Take { Skip, Stored, FrameDone, Full }

        Ring ring;
        uint streamStart, streamEnd, streamFrameCallback, streamEndCallback;
        bool streamMasked, streamWaitStart, streamEnded;
        readonly byte[] streamSector = new byte[DiscFs.SectorSize];

        /// <summary>StSetRing: a ring of <paramref name="slots"/> sectors at <paramref name="address"/>.
        /// While it is set, a ReadN/ReadS moves the movie's sectors into it instead of handing them to
        /// the ready callback (the stream library owns that callback while it streams).</summary>
        internal void SetRing(uint address, int slots)
        {
            ring = slots > 0 ? new Ring { Base = address, Slots = slots, Used = new bool[slots] } : null;
        }

        internal void UnsetRing() => ring = null;

        /// <summary>StClearRing: every slot free, no frame kept.</summary>
        internal void ClearRing()
        {
            if (ring == null) return;
            Array.Clear(ring.Used);
            ring.Frames.Clear();
            ring.Write = 0;
            ring.FrameStart = -1;
        }

        /// <summary>StSetStream: the frames to take (an end of 0 takes them all) and the guest
        /// functions told when a frame is whole and when the end frame is passed.</summary>
        internal void SetStream(uint start, uint end, uint frameCallback, uint endCallback)
        {
            streamStart = start; streamEnd = end;
            streamFrameCallback = frameCallback; streamEndCallback = endCallback;
            streamWaitStart = streamEnded = false;
            StreamRestart();
        }

        /// <summary>StSetMask: a nonzero mask stops sectors going into the ring; the frame range is replaced.</summary>
        internal void SetMask(uint mask, uint start, uint end)
        {
            streamMasked = mask != 0;
            streamStart = start; streamEnd = end;
        }

        /// <summary>StGetNext: the oldest whole frame not yet handed out.</summary>
        internal bool GetNext(out uint data, out uint header)
        {
            data = header = 0;
            if (ring == null) return false;
            foreach (var f in ring.Frames)
                if (!f.Taken)
                {
                    f.Taken = true;
                    data = ring.DataAt(f.Start);
                    header = ring.HeaderAt(f.Start);
                    return true;
                }
            return false;
        }

        /// <summary>StFreeRing: frees the slots of the frame whose data starts at <paramref name="data"/>.</summary>
        internal bool FreeRing(uint data)
        {
            if (ring == null) return false;
            for (int i = 0; i < ring.Frames.Count; i++)
            {
                var f = ring.Frames[i];
                if (ring.DataAt(f.Start) != data) continue;
                Array.Clear(ring.Used, f.Start, f.Sectors);
                ring.Frames.RemoveAt(i);
                return true;
            }
            return false;
        }

        /// <summary>A new read: a frame half filled is dropped.</summary>
        void StreamRestart()
        {
            if (ring == null || ring.FrameStart < 0) return;
            Array.Clear(ring.Used, ring.FrameStart, ring.FrameSectors);
            ring.FrameStart = -1;
        }

        /// <summary>Moves the sectors at the head into the ring until a frame is whole, the ring has
        /// no room (the head then waits on the sector), or a burst's worth was read.</summary>
        void StreamPoll()
        {
            for (int n = 0; n < StreamBurst && reading; n++)
            {
                if (position < 0 || position >= Disc.SectorCount) { reading = false; error = true; return; }
                Disc.ReadSector(position, streamSector);
                var take = TakeSector(streamSector);
                if (take == Take.Full) return;
                lastLba = position++;
                if (take == Take.FrameDone) return;
            }
        }

        Take TakeSector(byte[] s)
        {
            if (streamMasked || BitConverter.ToUInt16(s, 0) != 0x0160) return Take.Skip;
            int number = BitConverter.ToUInt16(s, 4), count = BitConverter.ToUInt16(s, 6);
            uint frame = BitConverter.ToUInt32(s, 8);
            if (count == 0 || count > ring.Slots || number >= count) return Take.Skip;
            if (streamEnd != 0 && frame > streamEnd)
            {
                StreamRestart();
                if (!streamEnded)
                {
                    streamEnded = streamWaitStart = true;
                    if (streamEndCallback != 0) Due(streamEndCallback, 0, 0);
                }
                return Take.Skip;
            }
            if (streamWaitStart)
            {
                if (streamStart != 0 && frame != streamStart) return Take.Skip;
                streamWaitStart = streamEnded = false;
            }
            if (number == 0)
            {
                StreamRestart();
                int start = ring.Write + count > ring.Slots ? 0 : ring.Write;
                for (int i = start; i < start + count; i++)
                    if (ring.Used[i]) return Take.Full;
                for (int i = start; i < start + count; i++) ring.Used[i] = true;
                ring.FrameStart = start; ring.FrameNext = 0; ring.FrameSectors = count; ring.FrameNumber = frame;
            }
            else if (ring.FrameStart < 0 || number != ring.FrameNext || count != ring.FrameSectors || frame != ring.FrameNumber)
            {
                StreamRestart();
                return Take.Skip;
            }
            int slot = ring.FrameStart + number;
            CopyToGuest(s.AsSpan(0, 32), ring.HeaderAt(slot));
            CopyToGuest(s.AsSpan(32, DiscFs.SectorSize - 32), ring.DataAt(slot));
            if (++ring.FrameNext < count) return Take.Stored;
            ring.Frames.Add(new Frame { Start = ring.FrameStart, Sectors = count });
            ring.Write = (ring.FrameStart + count) % ring.Slots;
            ring.FrameStart = -1;
            if (streamFrameCallback != 0) Due(streamFrameCallback, 0, 0);
            return Take.FrameDone;
        }
    }
}
