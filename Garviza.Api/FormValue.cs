/*
 * The values a user submits to a bot form, as strings.
 */
namespace Garviza.Api
{
    public class FormValue
    {
        public string[] Values { get; set; }
    }
}
