/*
 * Tests the update checker against a local stub server run with python3 on a free port. The test
 * class acts as the Updateable callback, and Check waits for that callback to return its result.
 * Checking version 1.0.0 gives 0, versions 1.0.5 and 2.0 give 1, and once the server is stopped
 * the result is -1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Update;
using Xunit;

namespace Tests
{
	public class UpdateTests : Updateable
	{
		/// <summary>
		/// Null means the checker has not called back yet.
		/// </summary>
		int? _result;

		void Updateable.CheckedForUpdate(int result) => _result = result;

		int Check(string url, string version)
		{
			_result = null;
			new Checker(url, "Credential Safe", version, this);
			var watch = Stopwatch.StartNew();
			// Messages are pumped while waiting. After 20 seconds with no callback, _result.Value
			// throws InvalidOperationException.
			while (_result == null && watch.ElapsedMilliseconds < 20000)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return _result.Value;
		}

		static int FreePort()
		{
			// Port 0 lets the system pick a free port, and the listener is stopped so the server
			// can bind that port.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		[Fact]
		public void CheckerReadsTheServersNewestVersion()
		{
			int port = FreePort();
			string server = Path.Combine(TestPaths.Root(), "stubs", "update-server", "server.py");
			using (var process = Process.Start(new ProcessStartInfo("python3", "\"" + server + "\" " + port) { UseShellExecute = false }))
			{
				try
				{
					string url = "http://127.0.0.1:" + port + "/version";
					var watch = Stopwatch.StartNew();
					int result;
					// Keeps retrying for up to 10 seconds while the result is -1, since the server
					// may not be listening yet.
					while ((result = Check(url, "1.0.0")) == -1 && watch.ElapsedMilliseconds < 10000)
						Thread.Sleep(100);
					Assert.Equal(0, result);
					Assert.Equal(1, Check(url, "1.0.5"));
					Assert.Equal(1, Check(url, "2.0"));
				}
				finally
				{
					process.Kill();
				}
			}
			Assert.Equal(-1, Check("http://127.0.0.1:" + port + "/version", "1.0.0"));
		}
	}
}
