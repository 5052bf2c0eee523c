// Replacement: the BIOS calls that reach the console's devices: the GPU command word and the
// interrupt-acknowledge switches of the pad and root-counter handlers. Stand-in: the memory-card
// calls, which answer as the BIOS does with no card in either slot; where the BIOS reports a card
// operation's end through an event, the "timeout" (no card) event is delivered at once through
// DeliverEvent, B(07h).
using System;
using System.Collections.Generic;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace RecompOne.Runtime.Bios
{
    public static partial class Bios
    {
        // Event classes of the card's BIOS-level and hardware-level results, and the "no answer" spec.
        const uint SwCard = 0xF4000001, HwCard = 0xF0000011, EvSpTimeout = 0x0100;

        /// <summary>Whether the BIOS's pad handler acknowledges the vertical blank (ChangeClearPad).</summary>
        internal static bool PadClearsVBlank = true;
        /// <summary>Whether the BIOS acknowledges each root counter's interrupt (ChangeClearRCnt), by counter 0..3.</summary>
        internal static readonly bool[] RCntClears = { true, true, true, true };

        static partial void RegisterDevices(Dictionary<uint, Action<CpuContext, IMemory>> a, Dictionary<uint, Action<CpuContext, IMemory>> b, Dictionary<uint, Action<CpuContext, IMemory>> c)
        {
            // A(49h) GPU_cw(gp0 word): the word is kept; the GPU is always ready, so 0.
            a[0x49] = (ctx, m) => { LibGpu.Gp0(ctx.A0); ctx.V0 = 0; };

            // B(5Bh) ChangeClearPad(flag).
            b[0x5B] = (ctx, m) => PadClearsVBlank = ctx.A0 != 0;

            // C(0Ah) ChangeClearRCnt(counter, flag): returns the flag before.
            c[0x0A] = (ctx, m) =>
            {
                int counter = (int)(ctx.A0 & 3);
                ctx.V0 = RCntClears[counter] ? 1u : 0u;
                RCntClears[counter] = ctx.A1 != 0;
            };

            // The memory card, none inserted.
            a[0x70] = (ctx, m) => { };                                                  // _bu_init()
            a[0xAB] = (ctx, m) => CardRequest(ctx, m, SwCard);                          // _card_info(port)
            a[0xAC] = (ctx, m) => CardRequest(ctx, m, SwCard);                          // _card_load(port)
            b[0x4E] = (ctx, m) => CardRequest(ctx, m, HwCard);                          // _card_write(port, sector, buf)
            b[0x50] = (ctx, m) => { };                                                  // _new_card()
            b[0x4A] = (ctx, m) => { };                                                  // InitCard(pad_enable)
            b[0x4B] = (ctx, m) => { };                                                  // StartCard()
            b[0x4C] = (ctx, m) => { };                                                  // StopCard()
            b[0x41] = (ctx, m) => ctx.V0 = 0;                                           // format(name): failed
            b[0x42] = (ctx, m) => ctx.V0 = 0;                                           // firstfile(name, dirent): none
            b[0x43] = (ctx, m) => ctx.V0 = 0;                                           // nextfile(dirent): none
            b[0x45] = (ctx, m) => ctx.V0 = 0;                                           // erase(name): failed

            // B(32h) open(name, mode): a card file ("buXX:...") cannot be opened (-1). Any other
            // device goes to the open registered before this one, if there is one.
            b.TryGetValue(0x32, out var otherOpen);
            b[0x32] = (ctx, m) =>
            {
                string name = Guest.CString(m, ctx.A0);
                if (otherOpen != null && !name.StartsWith("bu", StringComparison.OrdinalIgnoreCase)) { otherOpen(ctx, m); return; }
                if (Log.SdkOn) Log.Sdk($"open \"{name}\" = -1 (no card)");
                ctx.V0 = unchecked((uint)-1);
            };
        }

        /// <summary>A card request the BIOS accepts (1) and that ends with no answer from the slot:
        /// the timeout event of its class is delivered.</summary>
        static void CardRequest(CpuContext ctx, IMemory m, uint eventClass)
        {
            ctx.V0 = 1;
            if (!b.TryGetValue(0x07, out var deliverEvent)) return;
            var call = ctx.Clone();
            call.T1 = 0x07;
            call.A0 = eventClass;
            call.A1 = EvSpTimeout;
            deliverEvent(call, m);
        }
    }
}
