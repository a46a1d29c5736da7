/*
 * Item part that carries one user DTO.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class UserItemPart 
    {

        public UserItemPart(UserDTO dto)
        {
            UserDTO = dto;
        }

        public UserDTO UserDTO { get; }

    }
}
