/*
 * Lists the four colors a service status can be shown in.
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
