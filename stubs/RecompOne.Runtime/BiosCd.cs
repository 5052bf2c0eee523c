// Replacement: the BIOS calls for the disc: A(42h) Load, A(71h) _96_init, A(72h) _96_remove.
using System;
using System.Collections.Generic;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Bios
{
    public static partial class Bios
    {
        static partial void RegisterCd(Dictionary<uint, Action<CpuContext, IMemory>> a, Dictionary<uint, Action<CpuContext, IMemory>> b, Dictionary<uint, Action<CpuContext, IMemory>> c)
        {
            a[0x42] = CdLoad;
            a[0x71] = CdInit96;
            a[0x72] = CdRemove96;
        }

        /// <summary>A(42h) Load(name, headerbuf): reads the PS-X EXE named (e.g. "cdrom:\NAME;1")
        /// from the disc, puts its text at the load address its header gives and the header's
        /// fields from pc0 on into headerbuf; 1, or 0 when the disc lacks it.</summary>
        static void CdLoad(CpuContext c, IMemory m)
        {
            string name = Guest.CString(m, c.A0);
            c.V0 = CdController.For(m).LoadExecutable(name, c.A1) ? 1u : 0u;
            if (c.V0 == 0) Log.Cd($"Load {name}: not on the disc");
        }

        /// <summary>A(71h) _96_init: the BIOS's CD set up: the drive reset, its callbacks cleared.</summary>
        static void CdInit96(CpuContext c, IMemory m)
        {
            Log.Cd("_96_init");
            CdController.Of(m)?.Reset(true);
        }

        /// <summary>A(72h) _96_remove: the BIOS's CD taken out: the drive stops, its callbacks cleared.</summary>
        static void CdRemove96(CpuContext c, IMemory m)
        {
            Log.Cd("_96_remove");
            CdController.Of(m)?.Reset(true);
        }
    }
}
