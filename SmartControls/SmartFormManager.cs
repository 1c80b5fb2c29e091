namespace SmartControls
{
	/// <summary>
	/// Settings every SmartForm follows.
	/// </summary>
	public static class SmartFormManager
	{
		public static bool TopMost { get; set; }
	}
}
