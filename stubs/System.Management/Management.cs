// Stand-in for WMI (System.Management), which only Windows has, with just what ArduinoDevice calls.
// "SELECT * FROM <class>" answers with the entries of the folder <class> under WMI_ROOT (default:
// the temp folder); each entry is an instance whose PNPDeviceID is its name and DeviceID its path.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementScope
    {
    }

    public class SelectQuery
    {
        internal readonly string ClassName;

        public SelectQuery(string queryString)
        {
            ClassName = queryString.Substring(queryString.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
        }
    }

    public class ManagementObject
    {
        readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object this[string propertyName]
        {
            get { return _properties[propertyName]; }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        readonly SelectQuery _query;

        public ManagementObjectSearcher(ManagementScope scope, SelectQuery query)
        {
            _query = query;
        }

        public IEnumerable<ManagementObject> Get()
        {
            string root = Environment.GetEnvironmentVariable("WMI_ROOT");
            string folder = Path.Combine(string.IsNullOrEmpty(root) ? Path.GetTempPath() : root, _query.ClassName);
            if (!Directory.Exists(folder)) return Enumerable.Empty<ManagementObject>();

            return Directory.GetFileSystemEntries(folder).Select(path => new ManagementObject(new Dictionary<string, object>
            {
                { "PNPDeviceID", Path.GetFileName(path) },
                { "DeviceID", path }
            }));
        }

        public void Dispose()
        {
        }
    }
}
