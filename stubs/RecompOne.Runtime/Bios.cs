// Replacement: the console's BIOS as the game calls it.
using System;
using System.Collections.Generic;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Bios
{
    public static partial class Bios
    {
        /// <summary>Lays out in RAM what the BIOS calls need: the kernel variables, the C0 table,
        /// the event control blocks and the interrupt chains (see BiosCore.cs).</summary>
        public static void Init(IMemory m) => InitCore(m);

        /// <summary>The break instruction: the compiler's trap for a division by zero or an
        /// overflowing division. The console's BIOS has no handler for it and stops.</summary>
        public static void Break(CpuContext c, IMemory m) =>
            throw new InvalidOperationException($"break: division trap (RA 0x{c.RA:X8})");

        /// <summary>The syscall instruction: A0 = 1 EnterCriticalSection, 2 ExitCriticalSection.
        /// On the console the BIOS changes the saved status's previous-enable bit, which the
        /// return from the exception makes current; here the call returns at once, so the
        /// caller's SR gets the result directly: IEc (bit 0) and IM2 (bit 10).</summary>
        public static void Syscall(CpuContext c, IMemory m)
        {
            const uint enabled = 0x401;
            switch (c.A0)
            {
                case 1: c.V0 = (c.SR & enabled) == enabled ? 1u : 0u; c.SR &= ~enabled; break;
                case 2: c.SR |= enabled; break;
                default: throw new NotImplementedException($"syscall {c.A0}");
            }
        }

        // The calls of each table by function number. Each part of the BIOS (its own file)
        // adds its calls in one of the Register methods.
        static readonly Dictionary<uint, Action<CpuContext, IMemory>> a = new(), b = new(), cTable = new();

        static Bios()
        {
            RegisterCore(a, b, cTable);
            RegisterCd(a, b, cTable);
            RegisterDevices(a, b, cTable);
        }

        static partial void RegisterCore(Dictionary<uint, Action<CpuContext, IMemory>> a, Dictionary<uint, Action<CpuContext, IMemory>> b, Dictionary<uint, Action<CpuContext, IMemory>> c);
        static partial void RegisterCd(Dictionary<uint, Action<CpuContext, IMemory>> a, Dictionary<uint, Action<CpuContext, IMemory>> b, Dictionary<uint, Action<CpuContext, IMemory>> c);
        static partial void RegisterDevices(Dictionary<uint, Action<CpuContext, IMemory>> a, Dictionary<uint, Action<CpuContext, IMemory>> b, Dictionary<uint, Action<CpuContext, IMemory>> c);

        public static void CallA(CpuContext c, IMemory m) => Call(a, "A", c, m);
        public static void CallB(CpuContext c, IMemory m) => Call(b, "B", c, m);
        public static void CallC(CpuContext c, IMemory m) => Call(cTable, "C", c, m);

        static void Call(Dictionary<uint, Action<CpuContext, IMemory>> table, string name, CpuContext c, IMemory m)
        {
            if (!table.TryGetValue(c.T1, out var call))
                throw new NotImplementedException($"BIOS {name}({c.T1:X2}h)");
            Log.Sdk($"BIOS {name}({c.T1:X2}h) a0=0x{c.A0:X8} a1=0x{c.A1:X8} a2=0x{c.A2:X8}");
            call(c, m);
        }
    }
}
