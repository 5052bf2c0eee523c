/*
 * Registration entry point that passes the runtime mappings to InitBlockMove.
 */
namespace Recompiled;

using RecompOne.Lifting;
using RecompOne.Runtime;
using RecompOne.Files;

public static partial class Init {
    public static void Register(RuntimeMappings m, RelfFile? reloc) {
        InitBlockMove(m);
    }
}
