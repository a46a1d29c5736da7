/*
 * Wraps a single UserDTO in a read-only property that is set once by the constructor.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class UserItemPart
    {
        public UserDTO UserDTO { get; }

        public UserItemPart(UserDTO dto)
        {
            UserDTO = dto;
        }
    }
}
