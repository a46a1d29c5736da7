/*
 * Abstracts a platform hook that brings the application back from background.
 */
namespace Garviza.SaaS.Core
{
    public interface IApplicationService
    {
        void AwakeApplicationFromBackground();
    }
}
