/*
 * Carries one URL string, with no checks on its form.
 */
namespace Garviza.Api
{
    public class TrueConfUrlDTO
    {
        public string Url { get; set; }
    }
}
