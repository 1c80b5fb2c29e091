using System;
using System.Windows.Forms;

namespace SmartControls
{
	/// <summary>
	/// Counts down seconds of inactivity while running; mouse or keyboard use starts the count
	/// again, and warningSeconds before the end the form's InactivityNotification is called.
	/// </summary>
	public static class InactivityListener
	{
		static SmartForm _form;
		static int _timer, _warningSeconds, _remaining;
		static Timer _ticker;

		public static bool TimerRunning { get; set; }

		public static void Initialize(SmartForm form, int timer, int warningSeconds)
		{
			_form = form;
			_timer = timer;
			_warningSeconds = warningSeconds;
			if (_ticker == null)
			{
				_ticker = new Timer { Interval = 1000 };
				_ticker.Tick += Tick;
				_ticker.Start();
				Application.AddMessageFilter(new ActivityFilter());
			}
		}

		public static void LaunchTimer()
		{
			_remaining = _timer;
			TimerRunning = true;
		}

		public static int GetTimeRemaining()
		{
			return _remaining;
		}

		static void Tick(object sender, EventArgs e)
		{
			if (!TimerRunning)
				return;
			_remaining--;
			if (_remaining <= 0)
				TimerRunning = false;
			if (_remaining == _warningSeconds)
				_form.InactivityNotification();
		}

		class ActivityFilter : IMessageFilter
		{
			public bool PreFilterMessage(ref Message m)
			{
				// Key presses, mouse moves and button presses (WM_KEYDOWN, WM_MOUSEMOVE, WM_LBUTTONDOWN..WM_MBUTTONDOWN).
				bool active = m.Msg == 0x100 || (m.Msg >= 0x200 && m.Msg <= 0x207);
				if (active && TimerRunning && _remaining > _warningSeconds)
					_remaining = _timer;
				return false;
			}
		}
	}
}
