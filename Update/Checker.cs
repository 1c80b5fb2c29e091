using System;
using System.Net;
using System.Threading;

namespace Update
{
	public interface Updateable
	{
		void CheckedForUpdate(int result);
	}

	/// <summary>
	/// Asks the update server at the url for the product's newest version in the background.
	/// The result reaches the Updateable on the thread that made the Checker: -1 no answer,
	/// 0 a newer version exists, 1 up to date.
	/// </summary>
	public class Checker
	{
		readonly string _url, _product, _version;
		readonly Updateable _caller;
		readonly SynchronizationContext _context;

		public Checker(string url, string product, string version, Updateable caller)
		{
			_url = url;
			_product = product;
			_version = version;
			_caller = caller;
			_context = SynchronizationContext.Current;
			new Thread(Check) { IsBackground = true }.Start();
		}

		void Check()
		{
			int result;
			try
			{
				using (WebClient client = new WebClient())
				{
					string newest = client.DownloadString(_url + "?product=" + Uri.EscapeDataString(_product)).Trim();
					result = new Version(newest) > new Version(_version) ? 0 : 1;
				}
			}
			catch (Exception)
			{
				result = -1;
			}
			if (_context != null)
				_context.Post(state => _caller.CheckedForUpdate(result), null);
			else
				_caller.CheckedForUpdate(result);
		}
	}
}
