// Stands in for WMI, a Windows service that Mono lacks (its System.Management throws NotImplementedException).
// It answers Win32_OperatingSystem with values read from this machine at each query; any other class throws.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            string className = Regex.Match(query, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            // Unlike WMI, which reports an unknown class with a ManagementException, this stub
            // throws ArgumentException.
            if (!className.Equals("Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid class: " + className);

            Dictionary<string, string> osRelease = File.Exists("/etc/os-release")
                ? File.ReadAllLines("/etc/os-release").Where(line => line.Contains("="))
                    .ToDictionary(line => line.Split('=')[0], line => line.Substring(line.IndexOf('=') + 1).Trim('"'))
                : new Dictionary<string, string>();
            string name;
            osRelease.TryGetValue("NAME", out name);
            string prettyName;
            if (!osRelease.TryGetValue("PRETTY_NAME", out prettyName))
                prettyName = Environment.OSVersion.VersionString;

            return new ManagementObjectCollection(new ManagementObject(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "CSName", Environment.MachineName },
                { "Caption", prettyName },
                { "Version", Environment.OSVersion.Version.ToString() },
                { "Manufacturer", name },
                { "WindowsDirectory", Environment.GetFolderPath(Environment.SpecialFolder.Windows) },
            }));
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly ManagementObject[] objects;

        internal ManagementObjectCollection(params ManagementObject[] objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly IDictionary<string, object> properties;

        internal ManagementObject(IDictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            // A property not in the dictionary throws KeyNotFoundException here, where WMI's
            // indexer throws ManagementException.
            get { return properties[propertyName]; }
        }
    }
}
