/*
 * One element of a chat bot form, with its value, its submit text and its options.
 */
namespace Garviza.Api
{
    public class Element
    {
        public ElementType Type { get; set; }
        public string Value { get; set; }
        public string SubmitText { get; set; }
        public string[] Options { get; set; }
    }
}
