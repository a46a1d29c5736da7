/*
 * Contract for a platform hook that brings the application back from the background.
 */
namespace Garviza.SaaS.Core
{
    public interface IApplicationService
    {
        void AwakeApplicationFromBackground();
    }
}
