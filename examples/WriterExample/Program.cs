using System;
using System.Collections.Generic;
using System.IO;
using TextFileWriter;

namespace WriterExample
{
	/// <summary>
	/// Writes a few thousand items to a string and to a file with a TextFileWriter Writer,
	/// which hands them to the Processor's threads a thousand at a time, then prints both.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			string path = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "writer-example.txt");
			List<object> items = new List<object>();
			for (int i = 1; i <= 3500; i++)
				items.Add("item" + i);

			string text = "";
			new Writer(path).WriteToString(items, ref text, false, ";");
			new Writer(path).WriteToFile(items, false, ";");

			Console.WriteLine("String (" + text.Split(';').Length + " pieces):");
			Console.WriteLine(text);
			Console.WriteLine("File " + path + ":");
			Console.WriteLine(File.ReadAllText(path));
		}
	}
}
