/*
 * Drives the Dashboard window, partly through its private members by reflection, to check first
 * start, opening, keys, export and import, listings, foreground dialogs, settings, recent files
 * and the inactivity countdown. Each test starts from NewDashboard, which points the licence and
 * settings at fresh temporary folders. It then builds files with NewFile and loads them with Open.
 * Modal dialogs are answered from a WinForms timer, whose ticks still run while a modal dialog's
 * message loop waits.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Credential_Safe.Controls;
using Credential_Safe.Models;
using Credential_Safe.Views;
using CustomMessaging;
using ErrorHandler;
using FileManager;
using ImageSequence;
using ProductRegistration;
using Security;
using SmartControls;
using Xunit;

namespace Tests
{
	public class DashboardTests
	{
		/// <summary>
		/// One key made from a pass phrase, used for every file the tests open.
		/// </summary>
		static readonly string[] Keys = { Cryptographer.SHA256HashPassPhrase("master") };

		// A first start on a machine with no licence and no settings; the update check is left
		// off in the settings file so no server is asked.
		internal static Dashboard NewDashboard()
		{
			// Points the private static licence folder at a fresh temporary folder, ending in a
			// slash.
			typeof(Licensing).GetField("LicenseBasePath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, TestPaths.TempDir() + "/");
			string config = TestPaths.TempDir();
			// Each dashboard gets its own configuration folder, where the settings file below is
			// written before the Dashboard is built.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
			Directory.CreateDirectory(Path.Combine(config, "Credential Safe"));
			var settings = new RecordSet(Path.Combine(config, "Credential Safe", "Settings.dat"), new[] { "settings" }, 4);
			// Saved before the Dashboard is built, so that its first read finds CheckUpdate off.
			settings.UpdateRecord(new Setting { CheckUpdate = false }, true);
			return new Dashboard();
		}

		/// <summary>
		/// Reads a private instance field by name; a wrong name leaves GetField null and the call
		/// throws.
		/// </summary>
		internal static T Get<T>(Dashboard d, string name) => (T)d.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);

		// Opens a file in the Dashboard as LaunchDecryptor does once its key is accepted.
		internal static CredentialFile Open(Dashboard d, CredentialFile file)
		{
			typeof(Dashboard).GetField("CredentialFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(d, file);
			typeof(Dashboard).GetMethod("ProcessCredentialFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, null);
			return file;
		}

		internal static CredentialFile NewFile(Dashboard d, string[] keys)
		{
			var file = new CredentialFile(TestPaths.TempFile(".cscf"), keys, d) { TimeCreated = DateTime.Now.Ticks };
			// Saved at once, so the file exists on disk before any test opens or reloads it.
			Assert.True(file.SaveRecords());
			return file;
		}

		/// <summary>
		/// Lists every control below c depth first, each one before its own children.
		/// </summary>
		static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));

		// Runs a handler that opens a file dialog, answering it with the path as a user types it
		// and OK to any question that follows.
		internal static void WithFileDialog(string path, Action handler)
		{
			using (var answer = new Timer { Interval = 100 })
			{
				answer.Tick += (s, e) =>
				{
					foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
					{
						// The first combo box a user can type into takes the path.
						var name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
						var button = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save" || b.Text == "OK");
						if (name != null) name.Text = path;
						// Clicked after this tick, so a question it asks is answered by the next one.
						if (button != null) dialog.BeginInvoke((Action)button.PerformClick);
					}
				};
				// The timer starts before the handler, so the dialog the handler opens is answered
				// while it waits; disposing the timer ends the answering once the handler returns.
				answer.Start();
				handler();
			}
		}

		[Fact]
		public void FirstStartMakesLicenceAndSettingsAndShowsBothLists()
		{
			using (var d = NewDashboard())
			{
				Assert.True(File.Exists(Licensing.LicenseFile.FilePath));
				Assert.True(File.Exists(Dashboard.CurrentSetting.SettingsFile.FilePath));
				Assert.Equal("Unregistered", Licensing.LicensedTo);
				Assert.Equal(Credential.Columns.Length, Get<RecordList>(d, "_lvCredentials").Columns.Count);
				Assert.Equal(Card.Columns.Length, Get<RecordList>(d, "_lvCards").Columns.Count);
			}
		}

		[Fact]
		public void NewFileIsWrittenAndShownInPathAndRecentMenu()
		{
			using (var d = NewDashboard())
			{
				var file = Open(d, NewFile(d, Keys));
				Assert.True(File.Exists(file.FilePath));
				Assert.Equal(file.FilePath, Get<TextBox>(d, "tbCredentialPath").Text);
				var recent = Get<ToolStripMenuItem[]>(d, "RecentFiles")[0];
				// The newest recent-file entry keeps the full path in its Tag.
				Assert.Equal(file.FilePath, recent.Tag);
				Assert.Contains(file.FilePath, Dashboard.CurrentSetting.RecentFiles);

				// Picking the file's own path again keeps the file.
				WithFileDialog(file.FilePath, () => d.UpdateFilePath(null, EventArgs.Empty));
				Assert.True(File.Exists(file.FilePath));
			}
		}

		[Fact]
		public void FileOpensOnlyWithItsKeysAndNewKeysReplaceOldOnes()
		{
			using (var d = NewDashboard())
			{
				var file = NewFile(d, Keys);
				Assert.True(file.UpdateRecord(new Credential(file.NextKey, "Mail", "ann", "pw1", "http://mail", "", "", file), true));
				Assert.False(new CredentialFile(file.FilePath, new[] { "wrong" }, null).LoadRecords());
				var loaded = new CredentialFile(file.FilePath, Keys, null);
				Assert.True(loaded.LoadRecords());
				// Loaded with the right keys, the single credential gives back the password it was
				// saved with.
				Assert.Equal("pw1", ((Credential)loaded.GetRecordListing(RecordTypes.CredentialRecordType).Single()).Password);

				// A second key turns the file into a two-key one; after saving, only the new pair
				// opens it.
				string[] newKeys = { Cryptographer.SHA256HashPassPhrase("new"), "sequence" };
				loaded.CryptographicKeys = newKeys;
				Assert.True(loaded.SaveRecords());
				Assert.True(Cryptographer.FileUsesTwoFactor(file.FilePath));
				Assert.False(new CredentialFile(file.FilePath, Keys, null).LoadRecords());
				Assert.True(new CredentialFile(file.FilePath, newKeys, null).LoadRecords());
			}
		}

		[Fact]
		public void ExportLinesReadBackThroughTheImportOrder()
		{
			using (var d = NewDashboard())
			{
				var file = NewFile(d, Keys);
				file.UpdateRecord(new Credential(file.NextKey, "Mail", "ann", "pw1", "http://mail", "ann@mail", "note", file), false);
				file.UpdateRecord(new Credential(file.NextKey, "Bank", "bob", "pw2", "http://bank", "", "", file), false);
				file.UpdateRecord(new Card(file.NextKey, file) { Descriptor = "Visa card" }, false);

				string[] lines = file.GetExportText().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
				// Two credentials and one card give two lines, so cards are left out of the
				// export.
				Assert.Equal(2, lines.Length);
				foreach (string line in lines)
				{
					// The import handler's own reading of one line.
					string[] chunks = line.Split(new[] { "\t" }, StringSplitOptions.None);
					var imported = new Credential(99, chunks[1], chunks[0], chunks[3], chunks[4], chunks[2], chunks[5], file);
					var original = file.GetRecordListing(RecordTypes.CredentialRecordType).Cast<Credential>().Single(c => c.Descriptor == imported.Descriptor);
					// Key 99 differs from the original's, so equal lines show that the export line
					// carries no key.
					Assert.Equal(original.ToExportLine("\t"), imported.ToExportLine("\t"));
				}
				Assert.Contains("ann\tMail\tann@mail\tpw1\thttp://mail\tnote", lines);

				// The import itself reads an export that ends with a newline into another file.
				string export = TestPaths.TempFile(".txt");
				// The extra newline leaves an empty last line; the comparison below allows only
				// the two real lines, so the import must pass over it.
				File.WriteAllText(export, file.GetExportText() + Environment.NewLine);
				var target = Open(d, NewFile(d, Keys));
				var import = typeof(Dashboard).GetMethod("importCredentialsToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance);
				WithFileDialog(export, () => import.Invoke(d, new object[] { null, EventArgs.Empty }));
				Assert.Equal(lines.OrderBy(l => l), target.GetRecordListing(RecordTypes.CredentialRecordType).Cast<Credential>().Select(c => c.ToExportLine("\t")).OrderBy(l => l));
			}
		}

		[Fact]
		public void ListingKeepsCredentialsAndCardsApart()
		{
			using (var d = NewDashboard())
			{
				var file = NewFile(d, Keys);
				file.UpdateRecord(new Credential(file.NextKey, "Mail", "ann", "pw1", "", "", "", file), false);
				// The true flag on this last update writes both records, and the reload must sort
				// them into their own listings.
				file.UpdateRecord(new Card(file.NextKey, file) { Descriptor = "Visa card", CardNumber = "4111111111111111" }, true);
				var loaded = new CredentialFile(file.FilePath, Keys, null);
				Assert.True(loaded.LoadRecords());
				Assert.IsType<Credential>(loaded.GetRecordListing(RecordTypes.CredentialRecordType).Single());
				var card = Assert.IsType<Card>(loaded.GetRecordListing(RecordTypes.CardRecordType).Single());
				Assert.Equal("4111111111111111", card.CardNumber);
			}
		}

		[Fact]
		public void DialogsComeInFrontOfTheWindowKeptInTheForeground()
		{
			using (var d = NewDashboard())
			{
				Dashboard.CurrentSetting.KeepInForeground = true;
				typeof(Dashboard).GetMethod("UpdateForeground", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, null);
				d.Show();
				var inFront = new System.Collections.Generic.List<bool>();
				// Answers each modal dialog once it is open, noting whether it is in front.
				using (var answer = new Timer { Interval = 50 })
				{
					answer.Tick += (s, e) =>
					{
						// Forms whose DialogResult is still None are open and unanswered; setting
						// it to Yes closes each modal one.
						foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
						{
							inFront.Add(dialog.TopMost);
							dialog.DialogResult = DialogResult.Yes;
						}
					};
					answer.Start();
					Assert.Equal(DialogResult.Yes, CustomMessager.ShowMessage(MessageCategory.YesNo, "Export Successful", "Open the file?", null));
					// The error dialog is answered by the same timer and gives the second entry.
					new ErrorDialog("Failed to Export", null);
				}
				using (var sequence = new SequenceForm())
					inFront.Add(sequence.TopMost);
				Assert.Equal(new[] { true, true, true }, inFront);
			}
		}

		[Fact]
		public void SettingsSurviveARestart()
		{
			using (var d = NewDashboard())
			{
				var setting = Dashboard.CurrentSetting;
				setting.KeepInForeground = true;
				setting.RecentFilesEnabled = false;
				setting.InactivityTimer = 45;
				setting.ExportDelimeter = ";";
				Assert.True(setting.SettingsFile.SaveRecords());

				d.InitializeSettings();
				Assert.True(Dashboard.CurrentSetting.KeepInForeground);
				Assert.False(Dashboard.CurrentSetting.RecentFilesEnabled);
				Assert.Equal(45, Dashboard.CurrentSetting.InactivityTimer);
				Assert.Equal(";", Dashboard.CurrentSetting.ExportDelimeter);
				// CheckBeforeQuit, never set here, comes back true after reloading.
				Assert.True(Dashboard.CurrentSetting.CheckBeforeQuit);
			}
		}

		[Fact]
		public void RecentFilesPutTheNewestFirstAndKeepTen()
		{
			using (var d = NewDashboard())
			{
				// Ten recent entries, f1 to f10, each preceded by the [:] separator, fill the list
				// before a file is opened.
				Dashboard.CurrentSetting.RecentFiles = string.Concat(Enumerable.Range(1, 10).Select(i => "[:]f" + i));
				var file = Open(d, NewFile(d, Keys));
				var items = Get<ToolStripMenuItem[]>(d, "RecentFiles");
				Assert.Equal("1: " + file.FilePath, items[0].Text);
				Assert.Equal("f10", items[1].Tag);
				// The new file goes first and the old entries follow newest first, f10 down to f2,
				// so f1 is the one dropped to keep ten.
				Assert.Equal("f2", items[9].Tag);
				Assert.DoesNotContain("[:]f1[:]", Dashboard.CurrentSetting.RecentFiles);

				// Opening a path already in the list moves it to the front without adding a second
				// copy; items is the same array read before, now filled anew.
				Open(d, new CredentialFile("f5", Keys, d));
				Assert.Equal("f5", items[0].Tag);
				Assert.Equal(file.FilePath, items[1].Tag);
				Assert.Equal(10, items.Select(i => i.Tag).Distinct().Count());
			}
		}

		[Fact]
		public void InactivityWarningUnloadsAtZeroAndStayKeepsTheFile()
		{
			using (var d = NewDashboard())
			{
				var tick = typeof(InactivityWarning).GetMethod("countdown_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
				Open(d, NewFile(d, Keys));
				using (var stay = new InactivityWarning(d, 2))
				{
					// One tick on a count of 2 does not reach zero, so closing the warning keeps
					// the file and the listener running.
					tick.Invoke(stay, new object[] { null, EventArgs.Empty });
					stay.Show();
					stay.Close();
				}
				Assert.NotNull(Get<CredentialFile>(d, "CredentialFile"));
				Assert.True(InactivityListener.TimerRunning);

				using (var expire = new InactivityWarning(d, 1))
					tick.Invoke(expire, new object[] { null, EventArgs.Empty });
				Assert.Null(Get<CredentialFile>(d, "CredentialFile"));
				Assert.False(InactivityListener.TimerRunning);
				Assert.StartsWith("No file loaded", Get<TextBox>(d, "tbCredentialPath").Text);
			}
		}
	}
}
