/*
 * Pairs a user id with the values that user submitted.
 */
namespace Garviza.Api
{
    public class Submitted
    {
        public string UserId { get; set; }
        public string[] Values { get; set; }
    }
}
