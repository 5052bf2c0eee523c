using System;
using System.Text;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests
{
    public class MemoryTests
    {
        [Fact]
        public void Unaligned_word_copies_through_the_mirrors_move_exactly_their_bytes()
        {
            var m = new PSMemory(0);
            // The card device-name template at 0x80057CB0, written through the uncached mirror.
            var template = Encoding.ASCII.GetBytes("bu00:\0");
            for (int i = 0; i < template.Length; i++) m.WriteU8(0xA0057CB0u + (uint)i, template[i]);
            m.WriteU32(0x80100000, 0xAAAAAAAA);
            m.WriteU32(0x80100004, 0xBBBBBBBB);
            m.WriteU32(0x80100008, 0xCCCCCCCC);
            var c = new CpuContext { SP = 0x801FFF00, A0 = 0x12, A1 = 0x80100003 };

            // MemCardMakeDevname(port, buffer): LWL/LWR the template's first word, SWL/SWR it to an
            // odd address, then the port's two digits.
            nfs4_nfs4.MemCardMakeDevname(c, m);

            var got = new byte[8];
            for (int i = 0; i < 8; i++) got[i] = m.ReadU8(0x00100002u + (uint)i); // the user-space mirror
            Assert.Equal(new byte[] { 0xAA, (byte)'b', (byte)'u', (byte)'1', (byte)'2', (byte)':', 0, 0xCC }, got);
        }

        [Fact]
        public void An_access_outside_the_console_s_map_fails_naming_the_address()
        {
            var e = Assert.Throws<InvalidOperationException>(() => new PSMemory(0).ReadU32(0x1F000000));
            Assert.Contains("0x1F000000", e.Message);
        }
    }
}
