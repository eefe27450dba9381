// Stand-in for the Plugin.DeviceInfo package (not served here): a device whose Id is stable on one machine and never empty.
using System;
using System.IO;

namespace Plugin.DeviceInfo
{
    public interface IDeviceInfo
    {
        string Id { get; }
    }

    public static class CrossDeviceInfo
    {
        public static IDeviceInfo Current { get; } = new Dispositivo();

        sealed class Dispositivo : IDeviceInfo
        {
            // The machine id of systemd/D-Bus where there is one, else the host name.
            public string Id { get; } = LeerId("/etc/machine-id") ?? LeerId("/var/lib/dbus/machine-id") ?? Environment.MachineName;

            static string LeerId(string ruta)
            {
                var id = File.Exists(ruta) ? File.ReadAllText(ruta).Trim() : "";
                return id.Length > 0 ? id : null;
            }
        }
    }
}
