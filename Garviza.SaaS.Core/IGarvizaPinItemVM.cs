namespace Garviza.SaaS.Core
{
	/// <summary>
	/// An item that the medical organizations map shows as a pin.
	/// </summary>
	public interface IGarvizaPinItemVM
	{
	}
}
