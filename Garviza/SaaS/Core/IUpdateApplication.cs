/*
 * Abstracts sending the user to the platform app store.
 */
namespace Garviza.SaaS.Core
{
    public interface IUpdateApplication
    {
        void OpenPlayMarketOrAppStore();
    }
}
