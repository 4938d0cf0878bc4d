// Stand-in for System.Management (WMI), which Mono does not implement. It answers Win32_Service
// queries from the services kept in the registry under HKLM\SYSTEM\CurrentControlSet\Services.
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        /// <summary>
        /// An absent property gives null here, unlike System.Management, whose indexer throws
        /// ManagementException.
        /// </summary>
        public object this[string propertyName] => _properties.TryGetValue(propertyName, out var value) ? value : null;
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator() => _objects.GetEnumerator();
    }

    /// <summary>
    /// "SELECT * FROM Win32_Service [WHERE Name = 'x']": each service's PathName (its ImagePath).
    /// </summary>
    public class ManagementObjectSearcher
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";
        private readonly string _query;

        public ManagementObjectSearcher(string queryString)
        {
            _query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            // Only a Name = 'x' condition is read and the rest of the query is ignored, unlike
            // WMI, which runs the whole WQL query.
            var name = Regex.Match(_query, @"\bName\s*=\s*'([^']*)'", RegexOptions.IgnoreCase);
            using (var services = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                var objects = (services?.GetSubKeyNames() ?? new string[0])
                    .Where(n => !name.Success || string.Equals(n, name.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
                    .Select(n =>
                    {
                        using (var key = services.OpenSubKey(n))
                        {
                            return new ManagementObject(new Dictionary<string, object>
                            {
                                ["PathName"] = key.GetValue("ImagePath")
                            });
                        }
                    }).ToList();
                return new ManagementObjectCollection(objects);
            }
        }
    }
}
