using System;

namespace Debugger
{
	/// <summary>
	/// Prints trace lines to the console while Debug is on.
	/// </summary>
	public static class DBG
	{
		public static bool Debug { get; set; }

		public static void PrintLine(string text)
		{
			if (Debug)
				Console.WriteLine(text);
		}
	}
}
