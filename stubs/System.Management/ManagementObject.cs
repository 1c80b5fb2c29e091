// Stand-in for the Windows WMI host service (System.Management), which Mono does not provide.
// It answers the one query the licence code makes: the operating system's serial number,
// taken from this machine's id (/etc/machine-id, else the machine name).
using System;
using System.IO;

namespace System.Management
{
	public class ManagementObject
	{
		readonly string _path;

		public ManagementObject(string path)
		{
			_path = path;
		}

		public object this[string propertyName]
		{
			get
			{
				if (!_path.StartsWith("Win32_OperatingSystem") || propertyName != "SerialNumber")
					throw new NotSupportedException(_path + "[" + propertyName + "]");
				string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
				return id != "" ? id : Environment.MachineName;
			}
		}
	}
}
