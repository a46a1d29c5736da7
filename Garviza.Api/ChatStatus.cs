/*
 * Travels as a number in JSON, so Active is 0 and Closed is 1.
 */
namespace Garviza.Api
{
    public enum ChatStatus
    {
        Active,
        Closed
    }
}
