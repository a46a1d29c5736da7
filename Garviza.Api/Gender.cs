/*
 * Sex of a person; Unknown, the zero value, is the default.
 */
namespace Garviza.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
