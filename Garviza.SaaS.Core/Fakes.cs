namespace Garviza.SaaS.Core
{
	/// <summary>
	/// Demo mode: when on, the start page skips the silent sign-in.
	/// </summary>
	public static class Fakes
	{
		public static bool IsEnabled { get; set; }
	}
}
