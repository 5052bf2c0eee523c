using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RecompOne.Runtime.Hardware;

/// Scripted controller input, for capturing the emulator without a hand on the
/// keyboard. NFS4_INPUT is a comma-separated list of "t:buttons[:holdMs]" steps,
/// e.g.
///
///     NFS4_INPUT=3:start:120,9:cross:120,14:cross:120
///
/// presses Start at 3 s and Cross at 9 s and 14 s. Forced
/// presses are OR-ed over the real state, so the keyboard still works.
static class ScriptedInput
{
    public static void Start(string script)
    {
        // Parsing runs on the calling thread, so a bad script throws at startup. A step without a
        // buttons part fails, and so does an unknown button name. Names are joined with '+' and
        // are case-insensitive. The hold defaults to 150 ms.
        var steps = script.Split(',', System.StringSplitOptions.RemoveEmptyEntries)
            .Select(s =>
            {
                var parts = s.Split(':');
                int mask = parts[1].Split('+')
                    .Aggregate(0, (acc, b) => acc | 1 << Bits[b.Trim().ToLowerInvariant()]);
                return (t: double.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture),
                        mask: (ushort)mask,
                        hold: parts.Length > 2 ? int.Parse(parts[2]) : 150);
            })
            .OrderBy(s => s.t)
            .ToList();

        new Thread(() =>
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            foreach (var step in steps)
            {
                while (clock.Elapsed.TotalSeconds < step.t) Thread.Sleep(5);
                System.Console.WriteLine($"[input] t={step.t}s mask=0x{step.mask:X4} hold={step.hold}ms");
                Controller.Forced |= step.mask;
                Controller.State  = (ushort)(Controller.State & ~step.mask);
                // Steps run one after another. A hold longer than the gap to the next step delays
                // that step.
                Thread.Sleep(step.hold);
                Controller.Forced &= (ushort)~step.mask;
            }
        })
        { IsBackground = true, Name = "scripted-input" }.Start();
    }

    /// <summary>
    /// The value is the bit index in the 16-bit mask, so cross is 0x4000.
    /// </summary>
    static readonly Dictionary<string, int> Bits = new Dictionary<string, int>
    {
        ["select"]   = 0,
        ["l3"]       = 1,
        ["r3"]       = 2,
        ["start"]    = 3,
        ["up"]       = 4,
        ["right"]    = 5,
        ["down"]     = 6,
        ["left"]     = 7,
        ["l2"]       = 8,
        ["r2"]       = 9,
        ["l1"]       = 10,
        ["r1"]       = 11,
        ["triangle"] = 12,
        ["circle"]   = 13,
        ["cross"]    = 14,
        ["square"]   = 15,
    };
}
