/*
 * A record set stored at a given path, using the operating system's serial number as its sole
 * cryptographic key, whose first record is read as the license.
 */
using System;
using System.Linq;
using SmartControls;
using FileManager;
using ErrorHandler;
using System.Management;
using Debugger;

namespace ProductRegistration
{
	public class LicenseFile : RecordSet
	{
		public LicenseFile(string filepath) : base(4)
		{

			FilePath = filepath;
			// Win32_OperatingSystem is a singleton WMI class, so the "=@" path selects its one
			// instance.
			ManagementObject diskDrive = new ManagementObject("Win32_OperatingSystem=@");
            CryptographicKeys = new string[] { (string)diskDrive["SerialNumber"] };
		}

		Record FirstRecord()
		{
			try
			{
				// First() throws on an empty set, which is caught and turned into null.
				return this.Records.Values.First();
			}
			catch (Exception)
			{
				return null;
			}
		}
		public bool IncludesValidLicense()
		{
			Record rec = FirstRecord();
			if (rec != null)
			{
				License lic = new License(rec);
				// Valid only if the product matches the running product, a key is present, and it
				// equals the key regenerated from the stored fields, ignoring case.
				if (lic.ProductName == Licensing.ProductName && lic.LicenseKey != ""
					&& string.Equals(lic.LicenseKey, Licensing.GenerateLicenseKey(lic), StringComparison.OrdinalIgnoreCase))
					return true;

			}
			return false;
		}
		public License GetLicense()
		{
			Record rec = FirstRecord();
			if (rec != null)
			{
				License lic = new License(rec);
				return lic;
			}
			return null;
		}
	}
}
