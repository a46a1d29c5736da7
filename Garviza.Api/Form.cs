namespace Garviza.Api
{
    /// <summary>
    /// A chat bot form attached to a chat or a message.
    /// </summary>
    public class Form
    {
        public bool Disabled { get; set; }
        public bool AllowEmptySubmissions { get; set; }
        public Element[] Elements { get; set; }
        public Submitted[] Submitted { get; set; }
    }
}
