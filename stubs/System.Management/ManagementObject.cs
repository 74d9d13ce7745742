// Stand-in for WMI (Windows Management Instrumentation), which these machines lack and whose
// classes Mono's System.Management does not implement. It holds only what Jalriren.Utility calls:
// ManagementObject(path), Get() and the string indexer, for the logical disk c:, whose
// VolumeSerialNumber is this machine's own id: the first eight hex digits of /etc/machine-id,
// upper case, the form of a volume serial number.
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private const string SystemDisk = "win32_logicaldisk.deviceid=\"c:\"";
        private const string MachineIdFile = "/etc/machine-id";

        private string _Path;
        private string _VolumeSerialNumber;

        public ManagementObject(string path)
        {
            _Path = path;
        }

        /// <summary>
        /// Reads the object's properties; only the logical disk c: is known.
        /// </summary>
        public void Get()
        {
            if (!String.Equals(_Path, SystemDisk, StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("This WMI stand-in knows only " + SystemDisk + ", not " + _Path);
            _VolumeSerialNumber = File.ReadAllText(MachineIdFile).Trim().Substring(0, 8).ToUpperInvariant();
        }

        public object this[string propertyName]
        {
            get
            {
                if (!String.Equals(propertyName, "VolumeSerialNumber", StringComparison.OrdinalIgnoreCase))
                    throw new ArgumentException("This WMI stand-in has no property " + propertyName, "propertyName");
                if (_VolumeSerialNumber == null)
                    Get();
                return _VolumeSerialNumber;
            }
        }
    }
}
