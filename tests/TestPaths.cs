using System;
using System.IO;

namespace Tests
{
	static class TestPaths
	{
		// Every file a run makes goes in one folder, emptied at the start of the next run.
		static readonly string Folder = Path.Combine(Path.GetTempPath(), "security-tests");

		static TestPaths()
		{
			if (Directory.Exists(Folder))
				Directory.Delete(Folder, true);
			Directory.CreateDirectory(Folder);
		}

		public static string TempFile(string extension = ".dat") => Path.Combine(Folder, Guid.NewGuid() + extension);

		public static string TempDir()
		{
			string dir = TempFile("");
			Directory.CreateDirectory(dir);
			return dir;
		}

		// The checkout's root, found above the test assembly.
		public static string Root()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "stubs")))
				dir = Path.GetDirectoryName(dir);
			return dir;
		}

		public static object Field(object owner, string name) =>
			owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
	}
}
