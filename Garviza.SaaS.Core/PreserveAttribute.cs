using System;

namespace Garviza.SaaS.Core
{
	/// <summary>
	/// Tells the linker to keep the members of the marked type.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
	}
}
