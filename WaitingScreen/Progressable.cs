namespace WaitingScreen
{
	/// <summary>
	/// Work whose progress a waiting screen can follow and stop.
	/// </summary>
	public interface Progressable
	{
		int GetProgress();
		bool IsFinished();
		bool Aborted();
		void StopProcess();
	}
}
