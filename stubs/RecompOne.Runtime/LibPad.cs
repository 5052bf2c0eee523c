// Replacement: the pad library's direct mode. Port 1 holds a digital pad whose buttons are
// Hardware.Controller.Buttons; port 2 is empty. The buffers the game hands to PadInitDirect are
// filled as the console fills them once per vertical blank: status byte (0x00 received, 0xFF no
// pad), then the pad's id byte (0x41: digital pad, two halfwords of data), then the 16-bit button
// word, active-low. They are refreshed when PadGetState is called and on each blank VSync waits for.
// A digital pad has no actuators and answers none of the extended-mode queries.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Hardware;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibPad
    {
        const byte StatusOk = 0x00, StatusNoPad = 0xFF, DigitalPadId = 0x41;
        // PadGetState's answers: no controller, and a controller that does not speak the extended
        // protocol (where a digital pad settles); PadInfoMode's terminal type of a digital pad.
        const uint StateDisconnected = 0, StateFindCtp1 = 2, DigitalTerminalType = 4;
        const uint InfoModeCurrentId = 1;

        static uint buffer1, buffer2;
        static bool communicating;

        /// <summary>Port 1 (0x00) holds the pad; port 2 (0x10) and any multitap slot are empty.</summary>
        static bool Connected(uint port) => port == 0x00;

        /// <summary>Writes the pads' current data into the registered buffers (while communication runs).</summary>
        internal static void Refresh(IMemory m)
        {
            if (!communicating) return;
            // The host reads its keyboard into State at each refresh; with no window (stand-in)
            // no key is held, so only the Forced buttons stay pressed.
            Controller.State = 0xFFFF;
            if (buffer1 != 0)
            {
                m.WriteU8(buffer1, StatusOk);
                m.WriteU8(buffer1 + 1, DigitalPadId);
                m.WriteU16(buffer1 + 2, Controller.Buttons);
            }
            if (buffer2 != 0) m.WriteU8(buffer2, StatusNoPad);
        }

        /// <summary>PadInitDirect(u_char *pad1, u_char *pad2): the two receive buffers.</summary>
        public static void PadInitDirect(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"PadInitDirect 0x{c.A0:X8} 0x{c.A1:X8}");
            buffer1 = c.A0;
            buffer2 = c.A1;
            communicating = false;
            // Until communication starts, neither port has answered.
            if (buffer1 != 0) m.WriteU8(buffer1, StatusNoPad);
            if (buffer2 != 0) m.WriteU8(buffer2, StatusNoPad);
        }

        /// <summary>PadStartCom(): the buffers start being filled.</summary>
        public static void PadStartCom(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk("PadStartCom");
            communicating = true;
            Refresh(m);
        }

        /// <summary>PadStopCom(): the buffers are left as they are.</summary>
        public static void PadStopCom(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk("PadStopCom");
            communicating = false;
        }

        /// <summary>PadGetState(port): 2 (found, no extended protocol) for the digital pad on port 1,
        /// 0 (disconnected) elsewhere or before PadStartCom.</summary>
        public static void PadGetState(CpuContext c, IMemory m)
        {
            Refresh(m);
            uint state = communicating && Connected(c.A0) ? StateFindCtp1 : StateDisconnected;
            if (Log.SdkOn) Log.Sdk($"PadGetState 0x{c.A0:X2} = {state} buttons=0x{Controller.Buttons:X4}");
            c.V0 = state;
        }

        /// <summary>PadInfoMode(port, term, offs): the terminal type (4) for InfoModeCurID on the
        /// digital pad; 0 for every other query (no extended ids, an id table of 0 entries).</summary>
        public static void PadInfoMode(CpuContext c, IMemory m)
        {
            uint result = communicating && Connected(c.A0) && c.A1 == InfoModeCurrentId ? DigitalTerminalType : 0;
            if (Log.SdkOn) Log.Sdk($"PadInfoMode 0x{c.A0:X2} term={(int)c.A1} offs={(int)c.A2} = {result}");
            c.V0 = result;
        }

        /// <summary>PadInfoAct(port, actno, term): no actuators, so 0.</summary>
        public static void PadInfoAct(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"PadInfoAct 0x{c.A0:X2} act={(int)c.A1} term={(int)c.A2} = 0");
            c.V0 = 0;
        }

        /// <summary>PadSetActAlign(port, data): refused (0), a digital pad has no actuators.</summary>
        public static void PadSetActAlign(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"PadSetActAlign 0x{c.A0:X2} 0x{c.A1:X8} = 0");
            c.V0 = 0;
        }

        /// <summary>PadSetMainMode(port, offs, lock): refused (0), a digital pad has one mode.</summary>
        public static void PadSetMainMode(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"PadSetMainMode 0x{c.A0:X2} offs={(int)c.A1} lock={(int)c.A2} = 0");
            c.V0 = 0;
        }

        /// <summary>PadSetAct(port, data, len): the actuator levels go nowhere.</summary>
        public static void PadSetAct(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"PadSetAct 0x{c.A0:X2} 0x{c.A1:X8} len={(int)c.A2}");
        }
    }
}
