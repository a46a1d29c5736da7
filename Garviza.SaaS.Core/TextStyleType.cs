/*
 * Two text styles: the main style and the hint style.
 */
namespace Garviza.SaaS.Core
{
    public enum TextStyleType
    {
        Main,
        Hint
    }
}
