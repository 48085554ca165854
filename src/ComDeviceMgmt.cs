using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace TiltManager
{
    /// <summary>
    /// The machine's serial ports. Bluetooth serial links are /dev/rfcomm*; the others are what
    /// SerialPort.GetPortNames gives.
    /// </summary>
    public static class ComDeviceMgmt
    {
        public class ComDevice
        {
            /// <summary>
            /// What NmeaReader opens.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// What the port combos show.
            /// </summary>
            public string Description { get; set; }

            public bool Bluetooth { get; set; }
        }

        public static List<ComDevice> GetDevices()
        {
            var bluetooth = Directory.GetFiles("/dev", "rfcomm*");
            return bluetooth.Select(name => new ComDevice { Name = name, Description = $"Bluetooth serial link ({name})", Bluetooth = true })
                .Concat(SerialPort.GetPortNames().Select(name => new ComDevice { Name = name, Description = $"Serial port ({name})" }))
                .OrderBy(device => device.Name)
                .ToList();
        }

        public static bool ComPortExists(string name, List<ComDevice> devices)
        {
            return name != null && devices.Any(device => device.Name == name);
        }
    }
}
