/*
 * Contract for sending the user to the platform's application store page.
 */
namespace Garviza.SaaS.Core
{
    public interface IUpdateApplication
    {
        void OpenPlayMarketOrAppStore();
    }
}
