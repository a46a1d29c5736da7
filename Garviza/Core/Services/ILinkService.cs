/*
 * Asks the platform to place a call to a given phone number.
 */
namespace Garviza.Core.Services
{
    public interface ILinkService
    {
        void CallPhone(string phoneNumber);
    }
}
