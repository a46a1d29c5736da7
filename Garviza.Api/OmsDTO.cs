/*
 * Holds an OMS policy number, kept as a string.
 */
namespace Garviza.Api
{
    public class OmsDTO
    {
        public string Number { get; set; }
    }
}
