using System;

namespace ErrorHandler
{
	/// <summary>
	/// Gathers error messages until they are read, one line each.
	/// </summary>
	public static class MessageHandler
	{
		static string _message = "";
		static readonly object _lock = new object();

		public static void AppendToErrorMessage(string message)
		{
			lock (_lock)
				_message += message + Environment.NewLine;
		}

		public static string GetErrorMessage()
		{
			lock (_lock)
			{
				string message = _message;
				_message = "";
				return message;
			}
		}
	}
}
