/*
 * Four service status colours: gray, blue, green and red.
 */
namespace Garviza.SaaS.Core
{
    public enum ServiceStatusColor
    {
        Gray,
        Blue,
        Green,
        Red
    }
}
