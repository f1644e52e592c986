// Stand-in for WMI (System.Management), which Mono does not implement: only the members that
// Diagnostics.GetHID calls. It answers Win32_Processor's ProcessorID, Win32_BaseBoard's
// SerialNumber and the C: disk's VolumeSerialNumber from this machine; a value that the machine
// lacks fails the read, as WMI's does.
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ObjectQuery
    {
        public string QueryString { get; private set; }

        public ObjectQuery(string queryString)
        {
            this.QueryString = queryString;
        }
    }

    public class ManagementObjectSearcher
    {
        public ObjectQuery Query { get; set; }

        /// <summary>
        /// One object of the class that the query selects from.
        /// </summary>
        public ManagementObject[] Get()
        {
            return new[] { new ManagementObject(this.Query.QueryString.Split(' ').Last()) };
        }
    }

    public class ManagementObject
    {
        private readonly string path;

        public ManagementObject(string path)
        {
            this.path = path.ToLowerInvariant();
        }

        public object this[string propertyName]
        {
            get
            {
                switch (this.path + "." + propertyName.ToLowerInvariant())
                {
                    case "win32_processor.processorid":
                        return File.ReadLines("/proc/cpuinfo").First(l => l.StartsWith("model name")).Split(':')[1].Trim();
                    case "win32_baseboard.serialnumber":
                        return File.ReadAllText("/sys/class/dmi/id/board_serial").Trim();
                    case "win32_logicaldisk.deviceid=\"c:\".volumeserialnumber":
                        return File.ReadAllText("/etc/machine-id").Substring(0, 8).ToUpperInvariant();
                    default:
                        throw new ArgumentException("Not found: " + this.path + "." + propertyName);
                }
            }
        }
    }
}
