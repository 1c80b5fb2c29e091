/*
 * Holds process-wide licensing state, filled by ReadLicense after ProductName is set. ReadLicense
 * makes sure the base folder under the user's Documents folder and the per-product folder exist,
 * then CheckLicense loads the license file and sets Registered, ProductID and LicensedTo. If the
 * file is missing or cannot be read, a new unregistered license with a random ID is written
 * instead. GenerateLicenseKey derives the expected key that LicenseFile compares with the stored
 * one.
 */
using System;
using System.IO;
using FileManager;
using ErrorHandler;
using Security;
using Debugger;

namespace ProductRegistration
{
	public static class Licensing
	{
		public static string ProductID;
		public static string ProductName;
		public static string ProductVersion;
		public static string RegistrationCode;
		public static string LicensedTo;
		public static string BuildDate;
		public static string CopyrightStart;

		public static bool Registered { get; set; }
		public static LicenseFile LicenseFile { get; set; }
		public static License ProductLicense { get; set; }

		/// <summary>
		/// The trailing backslash lets ProductName be appended directly to form the product folder.
		/// </summary>
		static string LicenseBasePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Raldevex Solutions\\";
		static string LicenseSuffix = "License.dat";

		static bool CheckLicenseBasePath()
		{
			bool pass = true;
			if (!Directory.Exists(LicenseBasePath))
			{
				try
				{
					Directory.CreateDirectory(LicenseBasePath);
					if (!Directory.Exists(LicenseBasePath))
					{
						pass = false;
					}
								
				}
				catch (Exception)
				{
					// Creation failures are reported through the return value rather than thrown.
					pass = false;;
				}
			}
			return pass;
		}
		public static string GenerateLicenseKey(License license)
		{
			string seed = Cryptographer.CreateMD5(Cryptographer.CreateMD5(license.ProductName + license.Seed + license.FullName)).ToUpper();
			// Keys longer than 20 characters are cut to their first 20.
			return seed.Length > 20 ? seed.Substring(0, 20) : seed;
		}
		static bool CheckProductBasePath()
		{
			bool pass = true; 
			if (!Directory.Exists(LicenseBasePath + ProductName))
			{
				try
				{
					Directory.CreateDirectory(LicenseBasePath + ProductName);
					if (!Directory.Exists(LicenseBasePath + ProductName))
					{
						pass = false;
					}
								
				}
				catch (Exception)
				{
					pass = false;
				}
			}
			return pass;
		}
		static bool CheckLicense()
		{
			bool pass = true;
			LicenseFile = new LicenseFile(LicenseBasePath + ProductName + "\\" + LicenseSuffix);
			DBG.PrintLine("License File: " + LicenseFile.FilePath);
			bool fileCreated = false;
			if (File.Exists(LicenseFile.FilePath))
			{
				try
				{
					DBG.PrintLine("License file found.");
					LicenseFile.LoadRecords();
					Registered = LicenseFile.IncludesValidLicense();
					// An empty file makes GetLicense return null, so this throws, and the catch
					// sends control to the new-license branch.
					ProductID = LicenseFile.GetLicense().Seed;
					LicensedTo = Registered ? LicenseFile.GetLicense().FullName : "Unregistered";
					// Marks a successful load so the existing file is not replaced below.
					fileCreated = true;
				}
				catch (Exception)
				{
					fileCreated = false;
				}
			}
			if (!fileCreated)
			{
				DBG.PrintLine("License file not found.");
				Registered = false;
				// Random.Next excludes its upper bound, so the ID lies from 1,000,000 to
				// 1,999,999,999.
				ProductID = (new Random().Next(1000000, 2000000000)).ToString();
				LicensedTo = "Unregistered";
				// The new license carries no key, so the next load still reports it as
				// unregistered.
				LicenseFile.UpdateRecord(new License(ProductID, ProductName, LicensedTo), true);
				if (!File.Exists(LicenseFile.FilePath))
				{
					pass = false;
				}
			}
			
			DBG.PrintLine(MessageHandler.GetErrorMessage());
			return pass;
		}
		public static bool ReadLicense()
		{
			DBG.Debug = true;
            // Stays true when a folder check fails, leaving Registered and the other fields
            // untouched; only CheckLicense can return false.
            bool success = true;

			if (CheckLicenseBasePath())
			{
				if (CheckProductBasePath())
				{
					DBG.PrintLine("Checking license.");
					success = CheckLicense();
				}
				else
				{
					DBG.PrintLine("PBP False");
				}
			}
			else
			{
				DBG.PrintLine("LBP False");
			}
			return success;
		}
	}
}
