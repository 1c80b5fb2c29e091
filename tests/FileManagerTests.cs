/*
 * Checks RecordSet files through save and reload: keys, two-key files, missing or damaged files,
 * secure fields, removal and key numbering. SavedSet writes one record with a plain and a secure
 * field under the given keys, and each test reloads or inspects that file. The assembly attribute
 * runs tests one at a time, as these and the Dashboard tests share static state such as
 * MessageHandler, the current settings and an environment variable.
 */
using System;
using System.IO;
using System.Linq;
using ErrorHandler;
using FileManager;
using Security;
using Xunit;
using Record = FileManager.Record;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// A record with one secure field, as the program's records declare theirs.
	class SecureRecord : Record
	{
		public SecureRecord(Record rec) : base(rec) { SecureFields.Add("pw"); }
		public SecureRecord(int key, RecordSet set) : base(key)
		{
			RecordSet = set;
			SecureFields.Add("pw");
		}
	}

	public class FileManagerTests
	{
		static string TempFile() => TestPaths.TempFile();

		static RecordSet SavedSet(string path, string[] keys)
		{
			// TimeCreated is set to a known value so that a reload can be checked against it.
			var set = new RecordSet(path, keys, 1) { TimeCreated = 12345 };
			var rec = new SecureRecord(3, set);
			rec.AddRecordData("name", "mail");
			rec.AddRecordData("pw", "hunter2");
			Assert.True(set.UpdateRecord(rec, true));
			return set;
		}

		[Fact]
		public void SavedSetLoadsBackWithTheSameKeys()
		{
			string path = TempFile();
			SavedSet(path, new[] { "k1" });

			var loaded = new RecordSet(path, new[] { "k1" }, 1);
			Assert.True(loaded.LoadRecords());
			Assert.Equal(12345, loaded.TimeCreated);
			// Wrapping the loaded record in SecureRecord marks pw as secure, and reading it gives
			// back the plain text that was saved.
			var rec = new SecureRecord(loaded.GetRecord(3));
			Assert.Equal("mail", rec.GetRecordData("name"));
			Assert.Equal("hunter2", rec.GetRecordData("pw"));
			Assert.False(Cryptographer.FileUsesTwoFactor(path));
		}

		[Fact]
		public void WrongKeyLoadsNothingAndSaysWhy()
		{
			string path = TempFile();
			SavedSet(path, new[] { "k1" });
			MessageHandler.GetErrorMessage();

			var loaded = new RecordSet(path, new[] { "k2" }, 1);
			Assert.False(loaded.LoadRecords());
			Assert.Equal(0, loaded.NumberOfRecords);
			Assert.Contains("key", MessageHandler.GetErrorMessage());
		}

		[Fact]
		public void TwoKeyFileNeedsBothKeys()
		{
			string path = TempFile();
			SavedSet(path, new[] { "k1", "sequence" });
			Assert.True(Cryptographer.FileUsesTwoFactor(path));
			Assert.False(new RecordSet(path, new[] { "k1" }, 1).LoadRecords());
			Assert.True(new RecordSet(path, new[] { "k1", "sequence" }, 1).LoadRecords());
		}

		[Fact]
		public void MissingOrDamagedFileIsRefused()
		{
			string path = TempFile();
			Assert.False(new RecordSet(path, new[] { "k1" }, 1).LoadRecords());
			Assert.Equal(-1, Cryptographer.GetFileVersion(path));
			SavedSet(path, new[] { "k1" });
			byte[] data = File.ReadAllBytes(path);
			// Flipping the lowest bit of the last byte is enough for the load to fail.
			data[data.Length - 1] ^= 1;
			File.WriteAllBytes(path, data);
			Assert.False(new RecordSet(path, new[] { "k1" }, 1).LoadRecords());
		}

		[Fact]
		public void SecureFieldIsStoredEncryptedAndLeftOutOfSearch()
		{
			var set = SavedSet(TempFile(), new[] { "k1" });
			var rec = set.GetRecord(3);
			Assert.DoesNotContain("hunter2", rec.ToString());
			Assert.DoesNotContain("<@", rec.GetRecords()["pw"].ToString());
			// Search ignores case, so "MAIL" finds "mail", and it skips the secure pw field, so
			// part of its value finds nothing.
			Assert.True(rec.ContainsText("MAIL"));
			Assert.False(rec.ContainsText("hunter"));
		}

		[Fact]
		public void RemoveRecordDropsItFromTheFile()
		{
			string path = TempFile();
			var set = SavedSet(path, new[] { "k1" });
			// Key 9 was never added, so removing it reports false.
			Assert.False(set.RemoveRecord(9, true));
			Assert.True(set.RemoveRecord(3, true));
			var loaded = new RecordSet(path, new[] { "k1" }, 1);
			Assert.True(loaded.LoadRecords());
			Assert.False(loaded.ContainsKey(3));
		}

		[Fact]
		public void NextKeyAfterLoadIsPastEveryLoadedKey()
		{
			string path = TempFile();
			var set = SavedSet(path, new[] { "k1" });
			set.UpdateRecord(new Record(7), true);
			var loaded = new RecordSet(path, new[] { "k1" }, 1);
			Assert.True(loaded.LoadRecords());
			// After keys 3 and 7 are loaded, new records must get a key above 7.
			Assert.True(loaded.NextKey > 7);
		}
	}
}
