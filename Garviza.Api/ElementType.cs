namespace Garviza.Api
{
    /// <summary>
    /// Kind of a bot form element; a Custom element is answered with its own value, a Checkbox
    /// element with the options the user checks.
    /// </summary>
    public enum ElementType
    {
        Custom,
        Checkbox
    }
}
