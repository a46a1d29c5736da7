/*
 * Declares a type with no members, so an instance carries no data beyond its type.
 */
namespace Garviza.SaaS.Core
{
	public class RefreshAllDataMessage
	{
	}
}
