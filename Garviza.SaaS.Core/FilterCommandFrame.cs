/*
 * Subclass of CommandFrame that adds no members and gives only a distinct type.
 */
using SolmeTix;

namespace Garviza.SaaS.Core
{
	public class FilterCommandFrame:CommandFrame
    {
    }
}
