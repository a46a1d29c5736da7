/*
 * Contract with one method, OpenVCS, which takes an optional conference ID.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public interface IVCSManager
    {
        void OpenVCS(string conferenceId = null);
    }
}
