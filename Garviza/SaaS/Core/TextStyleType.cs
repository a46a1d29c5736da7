/*
 * Distinguishes the main text style from the hint text style.
 */
namespace Garviza.SaaS.Core
{
    public enum TextStyleType
    {
        Main,
        Hint
    }
}
