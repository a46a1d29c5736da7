/*
 * Lists whether a pill was taken, missed or is still awaited.
 */
namespace Garviza.SaaS.Core
{
	public enum PillsState
	{
		Taken,
		Miss,
		Wait
	}
}
