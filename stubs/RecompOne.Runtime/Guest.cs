// Replacement: small helpers the SDK and BIOS calls share to read their arguments from guest
// memory (stack arguments past A3, C strings).
using System.Text;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime
{
    internal static class Guest
    {
        /// <summary>Argument <paramref name="n"/> (0-based) of a call: A0..A3, then the words the
        /// caller stored at SP+16, SP+20 and on.</summary>
        public static uint Arg(CpuContext c, IMemory m, int n) => n switch
        {
            0 => c.A0,
            1 => c.A1,
            2 => c.A2,
            3 => c.A3,
            _ => m.ReadU32(c.SP + 16u + 4u * (uint)(n - 4)),
        };

        /// <summary>The zero-ended string at a guest address (at most <paramref name="max"/> bytes; null address reads as "").</summary>
        public static string CString(IMemory m, uint addr, int max = 256)
        {
            if (addr == 0) return "";
            var sb = new StringBuilder();
            for (int i = 0; i < max; i++)
            {
                byte b = m.ReadU8(addr + (uint)i);
                if (b == 0) break;
                sb.Append((char)b);
            }
            return sb.ToString();
        }
    }
}
