/*
 * Boots the game: initializes the runtime, waits for a valid disc, opens the disc image and
 * attaches a CD controller to memory, registers three dispatch tables and loads mods, copies the
 * executable from disc into memory, then builds a CPU context and calls the entry point. The disc
 * stays open until that call returns.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static class Entry
    {
        public static void Run(IMemory m, string cuePath = null, string title = null)
        {
            Runtime.Initialize(title ?? "nfs4");
            Runtime.WaitForValidDisc();
            using (var psxDisc = DiscFs.Open(cuePath ?? Runtime.CdPath))
            {
                var cd = new CdController(psxDisc, m);
                m.SetCd(cd);

                Dispatcher.Register("main", new MainDispatchTable());
                Dispatcher.Register("front", new FrontDispatchTable());
                Dispatcher.Register("nfs4", new Nfs4DispatchTable());
                ModLoader.LoadAll(null);

                cd.LoadToMemory("SLUS_008.26", 0x801D0000, 0x800, 0x7000);

                Dispatcher.Load("main");

                CpuContext ctx = new()
                {
                    GP = 0x00000000,
                    SP = 0x801FFFF0,
                    RA = 0x00000000
                };
                ctx.FP = ctx.SP;
                Runtime.SetContext(ctx, m);
                RecompOne.Runtime.Bios.Bios.Init(m);
                // The entry address lies 0x404 bytes past the load address used above.
                Dispatcher.Call(ctx, m, 0x801D0404); // Entry point
            }
        }
    }
}
