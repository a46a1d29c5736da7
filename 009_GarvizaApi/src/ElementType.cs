namespace Garviza.Api
{
    /// <summary>
    /// Kind of a bot form element; a Custom element is answered with its own value.
    /// </summary>
    public enum ElementType
    {
        Custom
    }
}
