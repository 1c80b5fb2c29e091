/*
 * Tests licence reading and registration. Licensing holds its state in static members, so each
 * test first points its private base path at a new empty folder to act as a machine with no
 * licence. A first read then creates an unregistered licence file with a product ID that later
 * reads keep. A wrong key, entered through the register form or written into the file, leaves the
 * product unregistered.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ProductRegistration;
using Xunit;

namespace Tests
{
	public class RegistrationTests
	{
		// Points the licence folder at a fresh temporary folder, as a machine with no licence.
		static void FreshLicenseFolder()
		{
			// TempDir returns the folder without a trailing separator, so one is appended.
			typeof(Licensing).GetField("LicenseBasePath", BindingFlags.NonPublic | BindingFlags.Static)
				.SetValue(null, TestPaths.TempDir() + "/");
			Licensing.ProductName = "Test Product";
		}

		[Fact]
		public void FirstReadCreatesAnUnregisteredLicenceThatLaterReadsFind()
		{
			FreshLicenseFolder();
			Assert.True(Licensing.ReadLicense());
			Assert.True(File.Exists(Licensing.LicenseFile.FilePath));
			Assert.False(Licensing.Registered);
			Assert.Equal("Unregistered", Licensing.LicensedTo);
			string id = Licensing.ProductID;
			Assert.False(string.IsNullOrEmpty(id));

			// A second read finds the existing file and keeps the same product ID.
			Assert.True(Licensing.ReadLicense());
			Assert.Equal(id, Licensing.ProductID);
			Assert.False(Licensing.Registered);
		}

		[Fact]
		public void WrongKeyLeavesTheProductUnregistered()
		{
			FreshLicenseFolder();
			Licensing.ReadLicense();
			using (var form = new RegisterProduct("http://localhost/register"))
			{
				((TextBox)TestPaths.Field(form, "tbName")).Text = "A User";
				((TextBox)TestPaths.Field(form, "tbKey")).Text = "ABCDEFGHIJKLMNOPQRST";
				form.GetType().GetMethod("btnRegister_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
				Assert.Contains("not valid", ((Label)TestPaths.Field(form, "lblStatus")).Text);
			}
			Assert.False(Licensing.Registered);
			Assert.False(Licensing.LicenseFile.IncludesValidLicense());
			// Reading again from disk still gives unregistered, so no valid licence was written.
			Licensing.ReadLicense();
			Assert.False(Licensing.Registered);
		}

		[Fact]
		public void LicenceFileWithAWrongKeyIsNotValid()
		{
			FreshLicenseFolder();
			Licensing.ReadLicense();
			// The product ID and name are correct, but the key is made up.
			var wrong = new License(Licensing.ProductID, Licensing.ProductName, "Someone") { LicenseKey = "0000" };
			Licensing.LicenseFile.UpdateRecord(wrong, false);
			Assert.False(Licensing.LicenseFile.IncludesValidLicense());
		}
	}
}
